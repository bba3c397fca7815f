/*
 * Adapts an AppGateMessage to IGate so GateManager and AppGateDelegate can handle it like any
 * gate. ProratedCostForGate casts it back to AppGate to read the per-friend price.
 */
using System;
using Belsavel.Core;
using Belsavel.Currency;
using Belsavel.Gate;
using Belsavel.Game;
using Belsavel.Game.LimitedTimeEvents;
using Belsavel.LimitedTimeEvents;

namespace Belsavel.Game.Gate
{
	/// <summary>
	/// Wraps an Belsavel.Gate.Gate built from the message's gateMessage. Every property except
	/// GoldPerFriend forwards to that base gate.
	/// </summary>
	public class AppGate : IGate
	{
        /// <summary>
        /// Kept so GoldPerFriend can be read from it directly; the base gate only receives its
        /// inner gateMessage.
        /// </summary>
        private AppGateMessage      _gateMessage;
        private Belsavel.Gate.Gate    _baseGate;

		public AppGate (AppGateMessage message)
		{
            _gateMessage = message;
            // The base gate is built once here, and every forwarding property below reads from
            // this instance.
            _baseGate = new Belsavel.Gate.Gate(_gateMessage.gateMessage);
		}

		public Int32 SourceId
		{
		    get
		    {
		        return _baseGate.SourceId;
		    }
		}

		public Int32 RequiredGems
		{
		    get
		    {
		        return _baseGate.RequiredGems;
		    }
		}

		public Int32 RequiredFriends
		{
		    get
		    {
		        return _baseGate.RequiredFriends;
		    }
		}

		public Int32 MaturityTime
		{
		    get
		    {
		        return _baseGate.MaturityTime;
		    }
		}

        public ICurrencyCost CurrencyCost
        {
            get
            {
                return _baseGate.CurrencyCost;
            }
        }

		/// <summary>
		/// AppGateDelegate.ProratedCostForGate reads this; a value of zero or less makes the gate
		/// cost its full RequiredGems.
		/// </summary>
		public Single GoldPerFriend
		{
            get
            {
                return _gateMessage.goldPerFriend;
            }
		}
	}
}
