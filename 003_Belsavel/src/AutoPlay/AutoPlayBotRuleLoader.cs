/*
 * Loads bot rules from a JSON text asset in Unity Resources into a container of type T. It gathers
 * the container's public fields that hold an IAutoPlayBotRule into Rules, and builds a
 * rule-name-to-weight-names index from the same JSON. Rules loads on first read, and assigning a
 * different RulesFileName reloads at once. SetWeight, GetValueForRuleAndWeight and SaveRules all
 * work on RulesContainer, so a load must have succeeded before they are called.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using LitJson;

namespace Belsavel.AutoPlay
{

	public class AutoPlayBotRuleLoader<T> : IAutoPlayBotRuleLoader
	{
		/// <summary>
		/// Used only when RulesFileName names no asset; only its name without extension reaches
		/// Resources.Load.
		/// </summary>
		private const string kDefaultRulesFilename = "auto_play_bot_rules.json";

		private string _rulesFileName;
		private IAutoPlayBotRule[] _rules;
		
		public T RulesContainer { get; set; }
		public Dictionary<string, List<string>> RulesDictionary { get; private set; }
		public string FullPathToRulesDirectory { get; set; }
		
		public string RulesFileName
		{
			get
			{
				return _rulesFileName;
			}
			set 
			{ 
				// Reassigning the same name skips the reload, so it can't discard weights changed
				// through SetWeight.
				if (_rulesFileName == value)
				{
					return;
				}

				_rulesFileName = value;
				LoadRules();
			}
		}

		/// <summary>
		/// Loaded from the rules file on first use.
		/// </summary>
		public IAutoPlayBotRule[] Rules 
		{
			get 
			{
				// If neither the named nor the default file exists, LoadRules returns before
				// assigning, so _rules stays null and every later read retries the load.
				if (_rules == null)
				{
					LoadRules();
				}
				return _rules;
			}

			set { _rules = value; }
		}

		public AutoPlayBotRuleLoader()
		{
		}

		public void LoadRules()
		{
			var rulesList = new List<IAutoPlayBotRule>();
			// Resources.Load takes a path without extension, e.g. "auto_play_bot_rules.json"
			// becomes "auto_play_bot_rules".
			var fileNameWithoutExtension = Path.GetFileNameWithoutExtension(RulesFileName);

			// Try to load the file, if it doesn't exist, revert to the default
			var textAsset = Resources.Load<TextAsset>(fileNameWithoutExtension);
			if (textAsset == null)
			{
				Debug.Log("No rules file found. Using default rule file");
				fileNameWithoutExtension = Path.GetFileNameWithoutExtension(kDefaultRulesFilename);
				textAsset = Resources.Load<TextAsset>(fileNameWithoutExtension);

				// If the default isn't found, we should bail early since we can't do anything
if (textAsset == null)
{
Debug.Log("Error: Unable to find any rule file.");
return;
}
			}
		
			var jsonString = textAsset != null ? textAsset.text : string.Empty;

			RulesContainer = JsonUtility.FromJson<T>(jsonString);
			// Parses the same text a second time with LitJson, which keeps key order for the name
			// index.
			InitializeRulesDictionary(jsonString);

			// GetFields with no flags returns only public fields; fields whose value is null or
			// isn't an IAutoPlayBotRule are skipped.
			var rulesFieldInfoArray = RulesContainer.GetType().GetFields();
			for (int i = 0; i < rulesFieldInfoArray.Length; i++)
			{
				var rule = rulesFieldInfoArray[i].GetValue(RulesContainer) as IAutoPlayBotRule;
				if (rule != null)
				{
					rulesList.Add(rule);
				}
			}

			Rules = rulesList.ToArray();
		}
			
		public void SaveRules()
		{
			var json = JsonUtility.ToJson(RulesContainer, true);
			// Writes outside Resources, so a later LoadRules still reads the packaged asset, not
			// this file.
			var fullPath = Path.Combine(FullPathToRulesDirectory, RulesFileName);
			File.WriteAllText(fullPath, json);
		}

		public void SetWeight(string ruleName, string weightName, float value)
		{
			// Precondition: ruleName must be a public instance field of the container and
			// weightName a public float instance field of that rule, or GetField returns null and
			// the next call throws.
			var ruleFieldInfo = RulesContainer.GetType().GetField(ruleName, BindingFlags.Public | BindingFlags.Instance);

			var rule = ruleFieldInfo.GetValue(RulesContainer) as IAutoPlayBotRule;
			var weightFieldInfo = rule.GetType().GetField(weightName, BindingFlags.Public | BindingFlags.Instance);
			weightFieldInfo.SetValue(rule, value);
		}

		public float GetValueForRuleAndWeight(string ruleName, string weightName)
		{
			var ruleFieldInfo = RulesContainer.GetType().GetField(ruleName, BindingFlags.Public | BindingFlags.Instance);

			var rule = ruleFieldInfo.GetValue(RulesContainer) as IAutoPlayBotRule;
			var weightFieldInfo = rule.GetType().GetField(weightName, BindingFlags.Public | BindingFlags.Instance);
			// The unboxing cast succeeds only if the weight field is declared float.
			return (float) weightFieldInfo.GetValue(rule);
		}

		private void InitializeRulesDictionary(string jsonString)
		{
			// The top-level JSON must be an object whose every value is itself an object, or the
			// casts below throw.
			var jsonData = LitJson.JsonMapper.ToObject(jsonString);
			RulesDictionary = new Dictionary<string, List<string>>();

			System.Collections.Specialized.IOrderedDictionary outerData = jsonData;
			var outerLoopKeyList = (List<string>) ((System.Collections.IDictionary) outerData).Keys;
			for (int i = 0; i < outerData.Count; i++)
			{
				var ruleName = outerLoopKeyList[i];
				// Values are read by position, so index i matches key i in insertion order; e.g.
				// {"match":{"a":1,"b":2}} gives RulesDictionary["match"] = ["a","b"].
				var innerData = (System.Collections.Specialized.IOrderedDictionary) outerData[i];
				var innerLoopKeyList = (List<string>) ((System.Collections.IDictionary) innerData).Keys;
				RulesDictionary[ruleName] = new List<string>();
				for (int j = 0; j < innerData.Count; j++)
				{
					RulesDictionary[ruleName].Add(innerLoopKeyList[j]);
				}
			}
		}
	}
}
