/*
 * Loads and saves bot rules from a directory and file name, and reads or sets named weights of
 * named rules.
 */
namespace Belsavel.AutoPlay {
	public interface IAutoPlayBotRuleLoader {
		string FullPathToRulesDirectory {
			get;
			set;
		}
		
		string RulesFileName {
			get;
			set;
		}
		
		IAutoPlayBotRule[] Rules {
			get;
			set;
		}
		
		void LoadRules ();
		void SaveRules ();
		void SetWeight (string ruleName, string weightName, float value);
		float GetValueForRuleAndWeight (string ruleName, string weightName);
	}
}
