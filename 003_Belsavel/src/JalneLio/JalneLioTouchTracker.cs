/*
 * Logs each touch with a session id, a touch counter for that session, the touched object's name,
 * the position, up to five context strings and up to ten object names. SessionTrackerManager keeps
 * all session state in static fields. It takes a session id lazily from a counter stored in
 * PlayerPrefs, numbers touches within the session, and on resume clears the session after 1800 or
 * more time units away so that the next read starts a new one. LogTouch gets a record from
 * S8Logger, fills it and sends it. ConstructArrayWithTrackData pads the context and stack lists
 * into fixed-width columns.
 */
using System;
using Belsavel.Core;
using Belsavel.InputHandling;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.JalneLio
{
	#region JalneLioTouchTrackData
	public class JalneLioTouchTrackData : JalneLioTrackData
	{
		/// <summary>
		/// These are public fields, not properties. The tracker reads them directly when it builds
		/// the string list.
		/// </summary>
		public long				sessionId;
		public long				touchId;
		public string			touchedObjectName;
		public float			touchX;
		public float			touchY;
		public List<string>		context;
		public List<GameObject>	objectsInStack;
	}
	#endregion
	
    public class SessionTrackerManager 
    {
		/// <summary>
		/// This PlayerPrefs entry keeps the last session id handed out, so ids keep rising across
		/// launches.
		/// </summary>
		private const string kLastSessionIdKey = "S8LastSessionId";
        
        private const int kMultiTaskNewSessionThreshold = 1800; // 30 mins

        /// <summary>
        /// This holds the TimeUtils.UnixTime value at the last pause. It stays 0 until the first
        /// pause.
        /// </summary>
        private static long _lastMultiTaskOutTime = 0;
		/// <summary>
		/// A value of 0 means there is no current session. The SessionId getter replaces it on the
		/// next read.
		/// </summary>
		private static int _sessionId = 0;
		private static int _touchId = 0;

		/// <summary>
		/// The static constructor runs on first use of the class. Pauses that happen before then
		/// are not seen.
		/// </summary>
		static SessionTrackerManager()
		{
            ApplicationLifecycleUtils.RegisterForApplicationPause(HandleOnApplicationPause);
		}

		public static int SessionId
		{
			get
			{
                // The first read, and the first read after the session is cleared, takes the next
                // stored id and restarts touch numbering.
                if (_sessionId == 0)
				{
					_sessionId = GetNextSessionId();
					// Reset tap because session has changed
					_touchId = 0;

				}
				
				return _sessionId;
			}
		}
		
		public static int TouchId
		{
            get 
            {
                // Because this is a pre-increment, the first touch in a session gets 1. Every read
                // of the property uses up a number.
                return ++_touchId;
            }
		}


        private static int GetNextSessionId()
        {
            // For example, a stored value of 41 returns 42 and saves 42. A missing key starts from
            // 0 and returns 1.
            int sessionId = PlayerPrefs.GetInt(kLastSessionIdKey, 0) + 1;
            PlayerPrefs.SetInt(kLastSessionIdKey, sessionId);
            return sessionId;
        }

        private static void HandleOnApplicationPause(bool paused)
        {
            if (paused)
            {
                _lastMultiTaskOutTime = TimeUtils.UnixTime;
            }
            else
            {
                // When we are coming back into the game, check to see if a new session should start
                long multiTaskOutTime = TimeUtils.UnixTime - _lastMultiTaskOutTime;

                // For example, a pause at 1000 and a resume at 2900 gives 1900, which clears the
                // session. A resume with no pause recorded subtracts 0, which also clears it.
                if (multiTaskOutTime >= kMultiTaskNewSessionThreshold)
                {
                    _sessionId = 0;
                    _touchId = 0;

                }
            }

        }
    }


	#region JalneLioTouchTracker
	public class JalneLioTouchTracker : JalneLioTracker
	{
		#region JalneLioTouchTracker-specific members
		public 	static string				CAT_TOUCH_TRACKER	= "com.belsavel.prod.touch_tracker";
		/// <summary>
		/// These two limits set how many context and stack columns each touch produces. They must
		/// match the context0–4 and objectInStack0–9 schema keys.
		/// </summary>
		private const int					kMaxContextStrings	= 5;
		private const int					kMaxHoverObjects	= 10;
        
        public static ITouchContextDelegate ContextDelegate
        {
            get;
            set;
        }
		#endregion
		
		#region JalneLioTouchTracker specific methods
		public static void LogTouch(GameObject touchedObject, Vector2 touchPosition, List<GameObject> objectsInStack)
		{
			JalneLioTouchTrackData trackData = S8Logger.Instance.GetTrackDataWithCategory<JalneLioTouchTrackData>(CAT_TOUCH_TRACKER);
			if (trackData == null)
			{
				return ;
			}

			// SessionId must be read before TouchId. Starting a new session resets the touch
			// counter, so the first touch then gets 1.
			trackData.sessionId = SessionTrackerManager.SessionId;
			trackData.touchId = SessionTrackerManager.TouchId;
			// When touchedObject is null, touchedObjectName is not assigned here.
			if (touchedObject != null)
			{
				trackData.touchedObjectName = touchedObject.name;
			}
			
			trackData.touchX = touchPosition.x;
			trackData.touchY = touchPosition.y;
            // The caller's list is stored as is. The object names are read later, when
            // ConstructArrayWithTrackData runs.
            trackData.objectsInStack = objectsInStack;
            
            // Get the context in the form of key:value string pairs

            if (ContextDelegate != null)
            {
                // Context strings are appended to any list already on the record. A new list is
                // made only when the field is null.
                if (trackData.context == null)
                {
                    trackData.context = new List<string>();
                }

                var touchContext = ContextDelegate.GetContextDictionary();

                foreach (var contextItem in touchContext)
                {
                    // Each entry is formatted as "key:value", with a null value becoming empty.
                    // For example, key "screen" with value null gives "screen:".
                    string contextEvent = string.Format("{0}:{1}", contextItem.Key, contextItem.Value ?? string.Empty);

                    trackData.context.Add(contextEvent);
                }

            }

			trackData.Send();
		}
		#endregion
		
		#region JalneLioTracker Overrides
		/// <summary>
		/// There are 20 keys: five fixed fields, five context columns and ten stack columns. A new
		/// list is built on every read.
		/// </summary>
		public override List<string> SchemaKeyArray
		{
			get
			{
				return new List<string>() { 
					"sessionId",
					"touchId",
					"touchedObjectName",
					"touchX",
					"touchY",
					"context0",
					"context1",
					"context2",
					"context3",
					"context4",
					"objectInStack0",
					"objectInStack1",
					"objectInStack2",
					"objectInStack3",
					"objectInStack4",
					"objectInStack5",
					"objectInStack6",
					"objectInStack7",
					"objectInStack8",
					"objectInStack9"
					
				};
			}		
		}

		public override bool UseExtendedTrackId
		{
			get
			{
				return true;
			}
		}


		public override Type TrackDataClass {
			get {
				return typeof(JalneLioTouchTrackData);
			}
		}

		//an array of all the strings to be logged.
		//It is very important to ensure the number of strings here matches that in SchemaKeyArray
		public override List<string> ConstructArrayWithTrackData (JalneLioTrackData trackData)
		{
			// A null record or one of another type gives an empty list.
			JalneLioTouchTrackData touchTrackingData = trackData as JalneLioTouchTrackData;
			if (touchTrackingData == null)
			{
				return new List<string>();
			}

			// First items in the ConstructArrayWithTrackData must follow the order in SchemaKeyArray
			List<string> array = new List<string>() 
				{ 
					touchTrackingData.sessionId.ToString (),
					touchTrackingData.touchId.ToString (),
					touchTrackingData.touchedObjectName ?? string.Empty,
					touchTrackingData.touchX.ToString (),
					touchTrackingData.touchY.ToString () 
				};
			
			// Add in any context
			if (touchTrackingData.context != null)
			{
				// Context and stack columns are padded with empty strings to a fixed width. A null
				// context list still adds empty context columns; a null stack list adds none.
				for (int i=0;i < kMaxContextStrings;i++) 
				{
					// Only the first five context entries are used. Null or empty entries, and
					// slots past the end of the list, become empty columns.
					if (i < touchTrackingData.context.Count && !string.IsNullOrEmpty (touchTrackingData.context [i])) 
					{
						array.Add (touchTrackingData.context [i]);
					} 
					else
					{
						array.Add (string.Empty);
					}
				}
			}
			else
			{
				for (int i = 0; i < kMaxContextStrings; i++)
				{
					array.Add(string.Empty);
				}
			}

			if (touchTrackingData.objectsInStack != null)
			{
				for (int i = 0; i < kMaxHoverObjects; i++)
				{
					// Entries past the tenth are dropped. Null GameObjects and missing slots
					// become empty strings.
					if (i < touchTrackingData.objectsInStack.Count && touchTrackingData.objectsInStack[i] != null)
					{
						array.Add(touchTrackingData.objectsInStack[i].name);
					}
					else
					{
						array.Add(string.Empty);
					}
				}
			}
			
			return array;
		}
		#endregion
	}
	#endregion

}
