/*
 * Tunes the bot's rule weights one at a time. After each run of games, IncorporateFeedback
 * compares the results with the best so far, keeps or reverts the weight under trial, and then
 * sets the next trial value through the rule loader. A weight is tried at 5 times its value, then
 * at one fifth if that loses; when a direction stops improving, another rule and weight are drawn
 * at random. SaveRules writes back the JSON snapshot of the best container.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.AutoPlay;
using System.Collections.Specialized;

namespace Belsavel.Game {
    public class AppAutoPlayBotTrainer: IAutoPlayBotTrainer {
        const float kTrainingMultiplier = 5f;
        AutoPlayBotRuleLoader<AppAutoPlayBotRulesContainer> _ruleLoader;
        AutoPlayBotWinRateResults _currentBestResults;
        string _currentBestRulesContainerJson;
        OrderedDictionary<string, List<string>> _rulesRemainingToBeTrained;
        string _currentRuleNameBeingTrained;
        string _currentWeightNameBeingTrained;
        /// <summary>
        /// The multiplier is 5, 1/5, or 0 before the first pick. The original value is what the
        /// trial weight held when it was picked.
        /// </summary>
        float _currentValueBeingTrained;
        float _currentMultplierBeingTrained;
        float _originalValueBeingTrained;

        public AppAutoPlayBotTrainer (AutoPlayBotRuleLoader<AppAutoPlayBotRulesContainer> ruleLoader) {
            _ruleLoader = ruleLoader;
        }

        public void IncorporateFeedback (IAutoPlayBotGameResults results) {
            // If we haven't trained before our results are always better
            var winRateResults = (AutoPlayBotWinRateResults)results;
            if (_currentBestResults == null) {
                Debug.Log("GG first run");
                _currentBestResults = (AutoPlayBotWinRateResults)results;
                _currentBestRulesContainerJson = JsonUtility.ToJson(_ruleLoader.RulesContainer);
            } else {
                // Improved: snapshot the container while it still holds the trial value, then push
                // one step further the same way. For example, a weight of 2 tried at 10 is next
                // tried at 50.
                if (_currentBestResults.CompareTo(winRateResults) < 0) {
                    Debug.Log("GG good run. Save results");
                    _currentBestResults = (AutoPlayBotWinRateResults)results;
                    _currentBestRulesContainerJson = JsonUtility.ToJson(_ruleLoader.RulesContainer);
                    _currentValueBeingTrained = _currentValueBeingTrained * _currentMultplierBeingTrained;
                    _ruleLoader.SetWeight(_currentRuleNameBeingTrained, _currentWeightNameBeingTrained, _currentValueBeingTrained);
                    return;
                } else {
                    // Not improved: dividing undoes the last step, so a trial at 10 with
                    // multiplier 5 goes back to 2.
                    _ruleLoader.SetWeight(_currentRuleNameBeingTrained, _currentWeightNameBeingTrained, _currentValueBeingTrained / _currentMultplierBeingTrained);
                }
            }
            // If there are no more rules that haven't been trained, reset
            if (_rulesRemainingToBeTrained == null || _rulesRemainingToBeTrained.IsEmpty()) {
                _rulesRemainingToBeTrained = new OrderedDictionary<string, List<string>>(_ruleLoader.RulesDictionary.Count);
                // Set up our training to do the next rule
                foreach (var key in _ruleLoader.RulesDictionary.Keys) {
                    var rule = _ruleLoader.RulesDictionary[key];
                    _rulesRemainingToBeTrained.Add(key, new List<string>(rule));
                }
            }

            // A failed upward trial retries the same weight at one fifth of its original value, so
            // 2 becomes 0.4.
            if (_currentMultplierBeingTrained == kTrainingMultiplier) {
                _currentMultplierBeingTrained = (1f / kTrainingMultiplier);
                _currentValueBeingTrained = _originalValueBeingTrained * _currentMultplierBeingTrained;
                _ruleLoader.SetWeight(_currentRuleNameBeingTrained, _currentWeightNameBeingTrained, _currentValueBeingTrained);
                return;
            }
                // Iterate on the current rule until we get worse results. then move on
            System.Random r = new System.Random();
            int randomRuleIndex = r.Next(0, _rulesRemainingToBeTrained.Count);
            _currentRuleNameBeingTrained = _rulesRemainingToBeTrained.ToKeyList()[randomRuleIndex];
            List<string> removed = _rulesRemainingToBeTrained[randomRuleIndex];
            int rand = r.Next(0, removed.Count);
            _currentWeightNameBeingTrained = removed[rand];
            _currentMultplierBeingTrained = kTrainingMultiplier;
            _originalValueBeingTrained = _ruleLoader.GetValueForRuleAndWeight(_currentRuleNameBeingTrained, _currentWeightNameBeingTrained);
            _currentValueBeingTrained = _originalValueBeingTrained * _currentMultplierBeingTrained;
            _ruleLoader.SetWeight(_currentRuleNameBeingTrained, _currentWeightNameBeingTrained, _currentValueBeingTrained);
        }

        /// <summary>
        /// Loads the best snapshot before saving, so trial values left in place are not saved. The
        /// snapshot is set only inside IncorporateFeedback.
        /// </summary>
        public void SaveRules () {
            _ruleLoader.RulesContainer = JsonUtility.FromJson<AppAutoPlayBotRulesContainer>(_currentBestRulesContainerJson);
            _ruleLoader.SaveRules();
        }
    }
}
