/*
 * Plays a vertex animation that a native library reads from a file, and rebuilds a Unity Mesh as
 * the frame advances. ResetAndPlay, called from Start, loads the file through initMesh when its
 * path has changed. The file is copied out of the Android package into persistent storage, native
 * code returns frame 0, and the vertex, UV, color and index arrays are sized from that frame. Each
 * Update then advances a fractional frame by fps, asks native code for an interpolated frame only
 * when that value moved, and reports completion to the delegate. UpdateMesh depends on the arrays,
 * Mesh and id that a successful initMesh leaves behind.
 */
using UnityEngine;
using System.Runtime.InteropServices;
using System.IO;
using System;

namespace Belsavel.Core {
	public class S8Mesh : MonoBehaviour {
		/// <summary>
		/// Native entry that loads the file and returns a pointer to an array of S8VertexStruct.
		/// Its out parameters give a pointer to triangle indices, the element count, the number of
		/// frames and an id string that later update calls must pass back.
		/// </summary>
		[DllImport ("pbinNative")]
		private static extern IntPtr initMesh (out IntPtr triangleResultsPtr, out int resultMeshLength, out int frameLength, [MarshalAs(UnmanagedType.LPStr)] out string meshManagerId, [MarshalAs(UnmanagedType.LPStr)] string pbinPath, int frameNumber, bool onDevice);
		
		/// <summary>
		/// Returns the same vertex and index data for a fractional frame number, identified by the
		/// id that initMesh produced.
		/// </summary>
		[DllImport ("pbinNative", EntryPoint = "updateMeshInterpolated")]
		private static extern IntPtr updateMeshInterpolated(out IntPtr triangleResultsPtr, out int resultMeshLength, [MarshalAs(UnmanagedType.LPStr)] string meshManagerId, float frameNumber, [MarshalAs(UnmanagedType.LPStr)] string pbinPath);

		public string pbinPath;
		public Material material;
		public int fps;
		/// <summary>
		/// Counts full passes through all frames. Zero or below means wrapping forever, and zero
		/// also means the delegate is never told the animation finished.
		/// </summary>
		public int numberOfPlays;
		/// <summary>
		/// Only consulted after numberOfPlays passes are used up: true restarts from frame 0, false
		/// holds the last frame.
		/// </summary>
		public bool looping;
		/// <summary>
		/// Receives AnimationDidFinish on every Update while the finish condition holds, not just
		/// once.
		/// </summary>
		public IS8MeshDelegate animationDelegate;
		public string sortingLayer;
		// With SetFrameRange only frames startFrame..endFrame play; loopedAnimation repeats them,
		// otherwise the animation rests on endFrame and reports itself finished.
		public bool SetFrameRange;
		public int startFrame;
		public int endFrame;
		public bool loopedAnimation;
		// The material is given to the renderer as its shared material instead of a copy.
		public bool shareMaterial;
		/// <summary>
		/// Set when a non-looping range reaches endFrame, and cleared only by ResetAndPlay.
		/// </summary>
		private bool _rangeFinished;

		public S8Mesh ()
		{
			RandomizeStartingFrame = false;
		}

		public bool RandomizeStartingFrame { get; set; }
		
		/// <summary>
		/// Reloads mesh data only when pbinPath differs from the last path that loaded
		/// successfully. It then picks the starting frame: random once if RandomizeStartingFrame is
		/// set, else startFrame in range mode, else 0. Finally it clears the play count and range
		/// flag and resumes playback.
		/// </summary>
		public void ResetAndPlay() {
			if (string.IsNullOrEmpty(pbinPath) && string.IsNullOrEmpty(_loadedPbinPath))
			{
				return;
			}
			
			// Strips a leading separator because the path is later appended after "/" for both the
			// package URL and the persistent-data copy.
			pbinPath = pbinPath.TrimStart(Path.DirectorySeparatorChar);
			if (!string.IsNullOrEmpty(pbinPath) && !pbinPath.Equals(_loadedPbinPath))
			{
				initMesh();
			}
			if (RandomizeStartingFrame)
			{
				// Random.value lies in [0, 1], so with 30 frames the start lands anywhere from 0
				// to 29. The flag is then cleared so only the first reset is randomized.
				floatFrame = UnityEngine.Random.value * (numFrames - 1);
				RandomizeStartingFrame = false;
			}
			else
			{
				floatFrame = SetFrameRange ? startFrame : 0;
			}
			curPlay = 0;
			_rangeFinished = false;
			Play();
		}
		
		//--- Interal Stuff Below ---
		
		private float floatFrame;
		private int curPlay;
		
		/// <summary>
		/// Written at the end of a successful initMesh, so a failed load leaves it unchanged and
		/// the next ResetAndPlay tries again.
		/// </summary>
		private string _loadedPbinPath;
		
		private Vector3[] vertices;
		private Vector2[] UVs;
		private Color[] colors;
		private int[] triangles;
		/// <summary>
		/// Staging buffer for structs read from native memory; its length fixes how many elements
		/// UpdateMesh can copy.
		/// </summary>
		private S8VertexStruct[] SArray;
		private Mesh mesh;
		private int numFrames;
		private string meshManagerId;
		private bool playing;

		private bool onDevice = true;

		// Use this for initialization
		void Start ()
		{
			ResetAndPlay();
		}
		
		// Update is called once per frame
		void Update ()
		{
			if (playing)
			{
				float prevFrame = floatFrame;
				UpdateFrame();
				// Skips the native call when the frame did not move, as when fps is 0 or playback
				// is held on its last frame.
				if (prevFrame != floatFrame)
				{
					UpdateMesh();
				}
				UpdateDelegate();
			}
			
		}

		void OnDestroy()
		{
			vertices = null;
			triangles = null;
			colors = null;
			UVs = null;
			SArray = null;
			mesh = null;
			
			//Boost when we return to the map to bring down memory for low end scenes
			GC.Collect ();
		}
		
		public void Pause()
		{
			playing = false;
		}
		
		/// <summary>
		/// Only rewinds floatFrame. curPlay and the range flag keep their values, so a later Play
		/// resumes from frame 0 with the old play count.
		/// </summary>
		public void Stop()
		{
			Pause();
			floatFrame = 0;
		}
		
		public void Play()
		{
			playing = true;
		}

		/// <summary>
		/// Makes sure the object has a filter and a renderer, copies the file out of the package,
		/// and asks native code for frame 0. It then sizes every managed array to the returned
		/// element count before building the Mesh.
		/// </summary>
		private void initMesh() {
			meshManagerId = string.Empty;
			if(gameObject.GetComponent<MeshFilter>() == null) {
				gameObject.AddComponent<MeshFilter>();
			}
			if(gameObject.GetComponent<MeshRenderer>() == null) {
				gameObject.AddComponent<MeshRenderer>();
			}
			
			// URL of the same relative path inside the Android package's assets folder; the native
			// call below reads only the persistent-data copy.
			string fromPath = "jar:file://" + Application.dataPath + "!/assets/" + pbinPath;
			CopyFileForAndroid(pbinPath, fromPath);
			
			string pbinFullPath = Application.persistentDataPath + "/" + pbinPath;
			int meshLength;
			IntPtr triangleResultsPtr = IntPtr.Zero;
			IntPtr outArray = initMesh(out triangleResultsPtr, out meshLength, out numFrames, out meshManagerId, pbinFullPath, 0, onDevice);
			// A count of 0, -1 or 1 is treated as a failed load. No arrays or Mesh are created, so
			// UpdateMesh returns early, and _loadedPbinPath stays unset.
			if (meshLength == 0 || meshLength == -1 || meshLength == 1) {
				playing = false;
				return;
			}
			
			SArray = new S8VertexStruct[meshLength];
			vertices = new Vector3[meshLength];
			UVs = new Vector2[meshLength];
			// The index array has one entry per element, so the native count serves as both the
			// vertex count and the triangle index count.
			triangles = new int[meshLength];
			colors = new Color[meshLength];
			
			IntPtr tArrayPos = outArray;
			
			for (int i = 0; i < meshLength; i++) {
				SArray[i] = (S8VertexStruct) Marshal.PtrToStructure(tArrayPos, typeof(S8VertexStruct));
				// Advances by the marshalled struct size; ToInt64 keeps the pointer arithmetic
				// valid in 64-bit processes.
				tArrayPos = new IntPtr(tArrayPos.ToInt64() + Marshal.SizeOf(typeof(S8VertexStruct)));
				
				vertices[i] = new Vector3(SArray[i].x, SArray[i].y, SArray[i].z); //Update Vertices
				UVs[i] = new Vector2(SArray[i].u, SArray[i].v); //Update UV's
				// RGB is fixed at white and only alpha comes from the data; UpdateMesh later
				// rewrites alpha alone.
				colors[i] = new Color(1.0f, 1.0f, 1.0f, SArray[i].a); //Update colors
			}
			
			Marshal.Copy(triangleResultsPtr, triangles, 0, meshLength); //Add Triangles
			mesh = new Mesh();
			GetComponent<MeshFilter>().mesh = mesh;
			mesh.vertices = vertices;
			mesh.uv = UVs;
			mesh.triangles = triangles;
			mesh.colors = colors;
			
			var meshRenderer = GetComponent<MeshRenderer>();
			// With shareMaterial the asset itself is assigned, so edits to it reach every renderer
			// using it. Otherwise Unity's material property gives this renderer its own instance.
			if (shareMaterial)
			{
				meshRenderer.sharedMaterial = material;
			}
			else
			{
				meshRenderer.material = material;
			}
			if (!string.IsNullOrEmpty(sortingLayer))
			{
				meshRenderer.sortingLayerName = sortingLayer;
			}
			
			_loadedPbinPath = pbinPath;
		}
		
		/// <summary>
		/// Leaves an existing copy untouched, so a newer asset under the same path is not copied
		/// again. It blocks the calling thread until the request completes, and writes nothing if
		/// the request reports an error.
		/// </summary>
		private void CopyFileForAndroid(string pbinPath, string fromPath)
		{
			string localPath = Application.persistentDataPath + "/" + pbinPath;
			if (File.Exists(localPath))
			{
				return;
			}
			
			string directoryName = Path.GetDirectoryName(localPath);
			if (!Directory.Exists(directoryName))
			{
				Directory.CreateDirectory(directoryName);
			}
			
			WWW www = new WWW(fromPath);
			while (!www.isDone)
			{} //Yuck Yuck
		
			if (string.IsNullOrEmpty(www.error))
			{
				File.WriteAllBytes(localPath, www.bytes);
			}
		}

		/// <summary>
		/// Advances by fps × deltaTime, e.g. 30 fps at 0.02 s adds 0.6. In range mode with
		/// startFrame 10 and endFrame 20, a looped value of 21.5 becomes 10 + 1.5 % 10 = 11.5.
		/// Without looping the value is clamped to 20 and marked finished. Range mode returns
		/// before any play counting.
		/// </summary>
		private void UpdateFrame() {
			floatFrame += fps*Time.deltaTime;
			if (SetFrameRange) {
				if (floatFrame >= endFrame) {
					if (loopedAnimation && endFrame > startFrame) {
						floatFrame = startFrame + (floatFrame - endFrame) % (endFrame - startFrame);
					} else {
						floatFrame = endFrame;
						_rangeFinished = true;
					}
				}
				return;
			}
			// Take numFrames 30 and numberOfPlays 2. The first wrap sets curPlay to 1 and 31 % 30
			// = 1. The second wrap sets curPlay to 2, and without looping the frame is pinned to
			// 30 with curPlay back at 1. Each later Update repeats this and leaves the frame
			// unchanged.
			if (floatFrame >= numFrames) {
				curPlay++;
				
				if (numberOfPlays <= 0 || curPlay < numberOfPlays) {
					floatFrame %= numFrames;
				}
				else {
					if(looping == true) {
						floatFrame = 0;
					}
					else {
						//Stop on the last frame
						floatFrame = numFrames;
						curPlay--;
					}
				}
			}
			
		}
		
		/// <summary>
		/// Passes the fractional frame to native code and overwrites the arrays from initMesh in
		/// place. Each frame must return no more elements than the first, since the arrays keep
		/// their initial size.
		/// </summary>
		private void UpdateMesh() {
			if(mesh == null) {
				return;
			}
			
			int meshLength;
			IntPtr triangleResultsPtr = IntPtr.Zero;
			IntPtr outArray = updateMeshInterpolated(out triangleResultsPtr, out meshLength, meshManagerId, floatFrame, pbinPath);
			// On a failed read the previous frame's geometry stays on the mesh.
			if (meshLength == 0 || meshLength == -1 || meshLength == 1) {
				return;
			}
			
			IntPtr tArrayPos = outArray;
			
			for (int i = 0; i < meshLength; i++) {
				SArray[i] = (S8VertexStruct) Marshal.PtrToStructure(tArrayPos, typeof(S8VertexStruct));
				tArrayPos = new IntPtr(tArrayPos.ToInt64() + Marshal.SizeOf(typeof(S8VertexStruct)));
				
				vertices[i].x = SArray[i].x; //Update Vertices
				vertices[i].y = SArray[i].y;
				vertices[i].z = SArray[i].z;
				UVs[i].x = SArray[i].u; //Update UV's
				UVs[i].y = SArray[i].v;
				colors[i].a = SArray[i].a; //Update colors
			}
			
			Marshal.Copy(triangleResultsPtr, triangles, 0, meshLength); //Add Triangles
			// Reassigning the arrays is what pushes the edits into the Mesh; changing the managed
			// arrays alone does not.
			mesh.vertices = vertices;
			mesh.uv = UVs;
			mesh.triangles = triangles;
			mesh.colors = colors;
		}
		
		/// <summary>
		/// In range mode, completion is the flag set by UpdateFrame. Otherwise progress is curPlay
		/// plus the fraction through the current pass, e.g. curPlay 1 at frame 15 of 30 gives 1.5.
		/// The held last frame traced above gives 1 + 30/30 = 2, which meets numberOfPlays 2.
		/// </summary>
		private void UpdateDelegate() {
			if (animationDelegate == null) {
				return;
			}
			if (SetFrameRange) {
				if (_rangeFinished) {
					animationDelegate.AnimationDidFinish();
				}
				return;
			}
			
			//numFrames can be zero setting currentFrame to 1
			float currentFrame = 0;
			if (numFrames > 0) {
				currentFrame = (float)floatFrame / (float)numFrames;
			} else {
				currentFrame = 1;
			}
			//Restrict to 1
			if (currentFrame > 1) {
				currentFrame = 1;
			}
			float newPlayCount = (float)curPlay + currentFrame;
			if ((newPlayCount >= numberOfPlays) && (numberOfPlays != 0)) {
				animationDelegate.AnimationDidFinish();
			}
		}
		
		/// <summary>
		/// Writes a one-line text file to persistent storage, replacing any file already at that
		/// path.
		/// </summary>
		private void S8MeshTest()  {
			string path = "blah.txt";
			string localPath = Application.persistentDataPath + "/" + path;
			
			StreamWriter writer = File.CreateText(localPath);
			writer.WriteLine("Hello world");
			writer.Close();
		}
	}
	
}
