/*
 * Integration test that times how long one asset metadata dictionary takes to deserialize from
 * BinaryFormatter, protobuf and LitJson encodings. Start resolves a Resources folder under the
 * persistent data path and initializes protobuf. The first Update runs RunMasterTest once and
 * reports the result to IntegrationTest. Each round builds a 1000-entry dictionary and writes it
 * to one file per format. It then reads each file back and deserializes it, with millisecond
 * timestamps taken around the deserialize call alone. The Run...Test methods average those
 * intervals over their rounds, and OnDestroy deletes the three manifest files.
 */
#pragma warning disable 402, 618
#pragma warning disable 162
using UnityEngine;
using System.Collections.Generic;
using System;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using System.Runtime.Serialization;


namespace Belsavel.Test
{
    public class DeserializationTestComponent : MonoBehaviour
    {
        private const string kBinaryResourceBundle = "Manifest/binaryResourceManifest";
        private const string kProtobufResourceBundle = "Manifest/protobufResourceManifest";
        private const string kJsonResourceBundle = "Manifest/jsonResourceManifest";

        private const string kBinaryResourceManifestFileName = "binaryResourceManifest.bytes";
        private const string kProtobufResourceManifestFileName = "protobufResourceManifest.bytes";
        private const string kJsonResourceManifestFileName = "jsonResourceManifest.bytes";

        /// <summary>
        /// Files land at persistent data path, then Resources, then Manifest, then the file name.
        /// </summary>
        private const string kResouceFolder = "Resources";
        private const string kManifestResourcePath = "Manifest";

        //deserialization time (miliseconds)
        private long _binaryStart;
        private long _binaryEnd;
        private long _protobufStart;
        private long _protobufEnd;
        private long _jsonStart;
        private long _jsonEnd;

        private string _mainResourceFolder = String.Empty;

        /// <summary>
        /// Cleared after the first run, so the test runs once per component.
        /// </summary>
        private bool _runTestsFlag = true;
        void Start()
        {
            // Zeroed so any pair a test never sets reads as a zero interval.
            _binaryStart = _binaryEnd = _protobufStart = _protobufEnd = _jsonStart = _jsonEnd = 0;
            _runTestsFlag = true;

            string persistantDataPath = String.Empty;
            persistantDataPath = DeviceUtils.Instance.PersistentDataPath;
            _mainResourceFolder = System.IO.Path.Combine(persistantDataPath, kResouceFolder);

            // Initialized here, before the first Update can serialize protobuf messages.
            Core.Initialization.ProtobufInit.Initialize(false);
        }

        void Update()
        {
            if(_runTestsFlag)
            {
                // The timings are only logged by RunMasterTest, so they do not decide pass or fail
                // here.
                if(RunMasterTest())
                {
                    IntegrationTest.Pass();
                }
                else
                {
                    IntegrationTest.Fail();
                }

                // Set after the run, so an exception in RunMasterTest leaves the flag true and the
                // test runs again next frame.
                _runTestsFlag = false;
            }

        }

        void OnDestroy()
        {
            // File.Delete ignores a missing file, but it throws if the Manifest folder itself is
            // absent; that folder exists once any compare method has run.
            string manifestFolder = System.IO.Path.Combine(_mainResourceFolder, kManifestResourcePath);

            string binaryFilePath = System.IO.Path.Combine(manifestFolder, kBinaryResourceManifestFileName);
            string protobufFilePath = System.IO.Path.Combine(manifestFolder, kProtobufResourceManifestFileName);
            string jsonFilePath = System.IO.Path.Combine(manifestFolder, kJsonResourceManifestFileName);

            System.IO.File.Delete(binaryFilePath);
            System.IO.File.Delete(protobufFilePath);
            System.IO.File.Delete(jsonFilePath);
        }

        Dictionary<string, AssetMetaInfoMessage> SetupStringAssetMetaInfoDictionary()
        {
            var assetMetaInfoDictionary = new Dictionary<string, AssetMetaInfoMessage>();

            // Keys run from "0" to "999".
            int keyMax = 1000;

            byte[] dummyData = new byte[] { 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32 };

            for(int i = 0; i < keyMax; i++)
            {
                // Entry i, e.g. key "7", is built from "name7", "path7", "bundleName7",
                // "bundleLocation7", null and the shared byte array.
                assetMetaInfoDictionary[i.ToString()] = new AssetMetaInfoMessage(
                    "name" + i.ToString(),
                    "path" + i.ToString(),
                    "bundleName" + i.ToString(),
                    "bundleLocation" + i.ToString(),
                    null,
                    dummyData);
            }

            return assetMetaInfoDictionary;
        }

        /// <summary>
        /// Twenty rounds across all three formats; each round also rebuilds the data and rewrites
        /// the files, though only deserialization is timed.
        /// </summary>
        public bool RunMasterTest()
        {
            int rounds = 20;

            float avgBinary = 0;
            float avgProto = 0;
            float avgJson = 0;

            long binaryDt = 0;
            long protoDt = 0;
            long jsonDt = 0;

            for(int i = 0; i < rounds; i++)
            {
                CompareDeserializationTimesAll();

                // Timestamps are whole milliseconds, so a deserialize shorter than 1 ms can record
                // 0 or 1.
                binaryDt = (_binaryEnd - _binaryStart);
                protoDt = (_protobufEnd - _protobufStart);
                jsonDt = (_jsonEnd - _jsonStart);

                // Summed as floats and divided after the loop; e.g. a total of 60 ms over 20
                // rounds averages 3.
                avgBinary += binaryDt;
                avgProto += protoDt;
                avgJson += jsonDt;
            }

            avgBinary /= rounds;
            avgProto /= rounds;
            avgJson /= rounds;

            Debug.Log("Avg binary: " + avgBinary.ToString() + " Avg proto: " + avgProto.ToString() + " Avg json: " + avgJson.ToString());

            return true;
        }


        public bool RunBinaryVsProtobufTest()
        {
            int rounds = 50;

            float avgBinary = 0;
            float avgProto = 0;

            long binaryDt = 0;
            long protoDt = 0;

            for(int i = 0; i < rounds; i++)
            {
                CompareDeserializationTimesBinaryProtobuf();

                binaryDt = (_binaryEnd - _binaryStart);
                protoDt = (_protobufEnd - _protobufStart);

                avgBinary += binaryDt;
                avgProto += protoDt;
            }

            avgBinary /= rounds;
            avgProto /= rounds;

            Debug.Log("Avg binary: " + avgBinary.ToString() + " Avg proto: " + avgProto.ToString());

            // Passes only when protobuf's average is strictly lower; equal averages, such as both
            // 0, fail.
            return avgProto < avgBinary;
        }

        public bool RunBinaryVsJsonTest()
        {
            int rounds = 50;

            float avgBinary = 0;
            float avgJson = 0;

            long binaryDt = 0;
            long jsonDt = 0;

            for(int i = 0; i < rounds; i++)
            {
                CompareDeserializationTimesBinaryJson();

                binaryDt = (_binaryEnd - _binaryStart);
                jsonDt = (_jsonEnd - _jsonStart);

                avgBinary += binaryDt;
                avgJson += jsonDt;
            }

            avgBinary /= rounds;
            avgJson /= rounds;

            Debug.Log("Avg binary: " + avgBinary.ToString() + " Avg Json: " + avgJson.ToString());

            // Passes only when JSON averages strictly below binary.
            return avgJson < avgBinary;
        }

        public bool RunProtoVsJsonTest()
        {
            int rounds = 50;

            float avgProtobuf = 0;
            float avgJson = 0;

            long protoDt = 0;
            long jsonDt = 0;

            for(int i = 0; i < rounds; i++)
            {
                CompareDeserializationTimesProtobufJson();

                protoDt = (_protobufEnd - _protobufStart);
                jsonDt = (_jsonEnd - _jsonStart);

                avgProtobuf += protoDt;
                avgJson += jsonDt;
            }

            avgProtobuf /= rounds;
            avgJson /= rounds;

            Debug.Log("Avg protobuf: " + avgProtobuf.ToString() + " Avg Json: " + avgJson.ToString());

            // The same strict rule: JSON must average below protobuf.
            return avgJson < avgProtobuf;
        }

        private void CompareDeserializationTimesAll()
        {
            // All six timestamps are reset so values from an earlier round cannot leak into this
            // round's differences.
            _binaryStart = _binaryEnd = _protobufStart = _protobufEnd = _jsonStart = _jsonEnd = 0;

            string manifestFolderPath = System.IO.Path.Combine(_mainResourceFolder, kManifestResourcePath);
            // CreateDirectory does nothing when the folder already exists, so every round can call
            // it.
            System.IO.Directory.CreateDirectory(manifestFolderPath);
            string binaryFilePath = System.IO.Path.Combine(manifestFolderPath, kBinaryResourceManifestFileName);
            string protobufFilePath = System.IO.Path.Combine(manifestFolderPath, kProtobufResourceManifestFileName);
            string jsonFilePath = System.IO.Path.Combine(manifestFolderPath, kJsonResourceManifestFileName);

            // A fresh dictionary per round, which each format then writes and reads back.
            var dataObj = SetupStringAssetMetaInfoDictionary();

            SerializeAsBinary(binaryFilePath, dataObj);
            // The file is read fully into memory before deserializing, keeping disk I/O outside
            // the timed section.
            byte[] binaryData = System.IO.File.ReadAllBytes(binaryFilePath);
            DeserializeAsBinary(binaryData);

            SerializeAsProtobuf(protobufFilePath, dataObj);
            byte[] protobufData = System.IO.File.ReadAllBytes(protobufFilePath);
            DeserializeAsProtobuf(protobufData);

            SerializeAsJson(jsonFilePath, dataObj);
            var rawJson = System.IO.File.ReadAllText(jsonFilePath);
            DeserializeAsJson(rawJson);
        }

        private void CompareDeserializationTimesBinaryProtobuf()
        {
            // Only binary and protobuf timestamps are reset; the JSON fields keep older values but
            // RunBinaryVsProtobufTest never reads them.
            _binaryStart = _binaryEnd = _protobufStart = _protobufEnd = 0;

            string manifestFolderPath = System.IO.Path.Combine(_mainResourceFolder, kManifestResourcePath);
            System.IO.Directory.CreateDirectory(manifestFolderPath);
            string binaryFilePath = System.IO.Path.Combine(manifestFolderPath, kBinaryResourceManifestFileName);
            string protobufFilePath = System.IO.Path.Combine(manifestFolderPath, kProtobufResourceManifestFileName);

            var dataObj = SetupStringAssetMetaInfoDictionary();

            SerializeAsBinary(binaryFilePath, dataObj);
            byte[] binaryData = System.IO.File.ReadAllBytes(binaryFilePath);
            DeserializeAsBinary(binaryData);

            SerializeAsProtobuf(protobufFilePath, dataObj);
            byte[] protobufData = System.IO.File.ReadAllBytes(protobufFilePath);
            DeserializeAsProtobuf(protobufData);
        }

        private void CompareDeserializationTimesBinaryJson()
        {
            // Resets just the binary and JSON timestamps that RunBinaryVsJsonTest reads.
            _binaryStart = _binaryEnd = _jsonStart = _jsonEnd = 0;

            string manifestFolderPath = System.IO.Path.Combine(_mainResourceFolder, kManifestResourcePath);
            System.IO.Directory.CreateDirectory(manifestFolderPath);
            string binaryFilePath = System.IO.Path.Combine(manifestFolderPath, kBinaryResourceManifestFileName);
            string jsonFilePath = System.IO.Path.Combine(manifestFolderPath, kJsonResourceManifestFileName);

            var dataObj = SetupStringAssetMetaInfoDictionary();

            SerializeAsBinary(binaryFilePath, dataObj);
            byte[] binaryData = System.IO.File.ReadAllBytes(binaryFilePath);
            DeserializeAsBinary(binaryData);

            SerializeAsJson(jsonFilePath, dataObj);
            var rawJson = System.IO.File.ReadAllText(jsonFilePath);
            DeserializeAsJson(rawJson);
        }

        private void CompareDeserializationTimesProtobufJson()
        {
            // Resets just the protobuf and JSON timestamps that RunProtoVsJsonTest reads.
            _protobufStart = _protobufEnd = _jsonStart = _jsonEnd = 0;
            string manifestFolderPath = System.IO.Path.Combine(_mainResourceFolder, kManifestResourcePath);
            System.IO.Directory.CreateDirectory(manifestFolderPath);
            string protobufFilePath = System.IO.Path.Combine(manifestFolderPath, kProtobufResourceManifestFileName);
            string jsonFilePath = System.IO.Path.Combine(manifestFolderPath, kJsonResourceManifestFileName);

            var dataObj = SetupStringAssetMetaInfoDictionary();

            SerializeAsProtobuf(protobufFilePath, dataObj);
            byte[] protobufData = System.IO.File.ReadAllBytes(protobufFilePath);
            DeserializeAsProtobuf(protobufData);

            SerializeAsJson(jsonFilePath, dataObj);
            var rawJson = System.IO.File.ReadAllText(jsonFilePath);
            DeserializeAsJson(rawJson);
        }

        /***********************  Binary Serialize/Deserialize ************************/
        private void SerializeAsBinary(string path, object obj)
        {
            // BinaryFormatter only accepts types marked serializable, so the dictionary's value
            // type must be.
            IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            // FileMode.Create truncates any existing file, so each round replaces the previous
            // manifest.
            using(var fs = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite))
            {
                formatter.Serialize(fs, obj);
            }
        }

        private void DeserializeAsBinary(byte[] bytes)
        {
            IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using(var stream = new System.IO.MemoryStream(bytes))
            {
                // Timing starts after the formatter and stream exist and stops right after
                // Deserialize, so neither setup nor Clear is measured.
                _binaryStart = (DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond);

                var assetDict = formatter.Deserialize(stream) as Dictionary<string, AssetMetaInfoMessage>;

                _binaryEnd = (DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond);

                assetDict.Clear();
            }
        }
        /***********************  Binary Serialize/Deserialize ************************/

        /***********************  Protobuf Serialize/Deserialize ************************/
        private void SerializeAsProtobuf(string path, object obj)
        {
            var dictionaryProtobuf = new AssetMetaInfoDictionaryMessage();
            // The dictionary travels inside the wrapper message's data field; any other object
            // type leaves data null.
            dictionaryProtobuf.data = obj as Dictionary<string, AssetMetaInfoMessage>;
            byte[] protobufData = dictionaryProtobuf.Serialize();
            System.IO.File.WriteAllBytes(path, protobufData);
        }

        private void DeserializeAsProtobuf(byte[] bytes)
        {
            // As in the binary case, only the Deserialize call lies between the two timestamps.
            _protobufStart = (DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond);

            var protoAssetMetaInfoManifest = ProtobufMessage.Deserialize<AssetMetaInfoDictionaryMessage>(bytes);

            _protobufEnd = (DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond);

            protoAssetMetaInfoManifest.data.Clear();
        }
        /***********************  Protobuf Serialize/Deserialize ************************/

        /***********************  Json Serialize/Deserialize ************************/
        private void SerializeAsJson(string path, object obj)
        {
            // LitJson maps the dictionary to JSON text, which File.WriteAllText stores as UTF-8.
            var rawJson = LitJson.JsonMapper.ToJson(obj);
            System.IO.File.WriteAllText(path, rawJson);
        }

        private void DeserializeAsJson(string rawJson)
        {
            // The JSON string is already in memory, so this interval covers only parsing and
            // mapping.
            _jsonStart = (DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond);

            // Maps straight to the dictionary type, with no wrapper message as the protobuf path
            // uses.
            var jsonAssetMetaInfoManifest = LitJson.JsonMapper.ToObject<Dictionary<string, AssetMetaInfoMessage>>(rawJson);

            _jsonEnd = (DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond);

            jsonAssetMetaInfoManifest.Clear();
        }
        /***********************  Json Serialize/Deserialize ************************/

    }
}
#pragma warning restore 402, 618
#pragma warning restore 162
