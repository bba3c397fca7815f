/*
 * Keeps one instance of each configured game mode, built by reflection in Awake and keyed by type,
 * and switches between them by calling lifecycle hooks on the outgoing and incoming modes in a
 * fixed order. Current and previous start as NullGameMode placeholders, so the hooks can run
 * before any real mode is entered. Disabling a mode hands control back to the previous mode, or to
 * the initial one.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using Belsavel.Core;
using Belsavel.Core.Util;


namespace Belsavel.GameModes
{
	public class NullGameMode : GameMode
	{
	}

	public class GameModeManager : Singleton<GameModeManager>
	{
		/// <summary>
		/// Every type passed to EnableGameMode or SetPreviousGameMode must be listed in _gameModes,
		/// because lookups index _loadedGameModes directly and throw for a missing key.
		/// </summary>
		[SerializeField][TypeReferences.ClassExtends(typeof(GameMode))] TypeReferences.ClassTypeReference _initialGameMode;
		[SerializeField][TypeReferences.ClassExtends(typeof(GameMode))] TypeReferences.ClassTypeReference[] _gameModes;

		private GameMode _previousGameMode = new NullGameMode();
		private GameMode _currentGameMode = new NullGameMode();

		private System.Collections.Generic.Dictionary<System.Type, GameMode> _loadedGameModes = new System.Collections.Generic.Dictionary<System.Type, GameMode>();


		public System.Type CurrentGameModeType
		{
			get { return _currentGameMode.GetType(); }
		}

		public System.Type PreviousGameModeType
		{
			get { return _previousGameMode.GetType(); }
		}


		private void Awake()
		{
			if (_initialGameMode == null)
				return;

			for (int i = 0; i < _gameModes.Length; ++i)
				InitializeGameMode(_gameModes[i].Type);

			EnableGameMode(_initialGameMode.Type);
		}

		protected override void OnDestroy()
		{
			if(_currentGameMode != null)
			{
				_currentGameMode.Unsubscribe();	
				_currentGameMode.WillLeaveGameMode();	
				_currentGameMode.DidLeaveGameMode();
			}

			base.OnDestroy();
		}

		/// <summary>
		/// Returns early when this mode is already current, so this path never runs the reenter
		/// hooks or subscribes the given listeners, unlike the Type overload.
		/// </summary>
		public void EnableGameMode<T>(IGameModeListener[] listeners = null) where T : GameMode
		{
			System.Type gameModeType = typeof(T);

			GameMode newGameMode = _loadedGameModes[gameModeType];
			if (_currentGameMode == newGameMode)
				return;
			
			EnableGameMode(gameModeType, listeners);
		}

		public void EnableGameMode(System.Type gameModeType, IGameModeListener[] listeners = null)
		{
			GameMode newGameMode = _loadedGameModes[gameModeType];

			if (_currentGameMode == newGameMode)
			{
				_currentGameMode.WillReenterGameMode();
		        	_currentGameMode.Subscribe(listeners);    	
				_currentGameMode.DidReenterGameMode();
				return;
			}

			// New listeners are attached before any hook fires, and the old mode's listeners are
			// dropped only after both Did hooks, so listeners see the whole transition.
			newGameMode.Subscribe(listeners);

			_currentGameMode.WillLeaveGameMode();
			newGameMode.WillEnterGameMode();

			_previousGameMode = _currentGameMode;
			_currentGameMode = newGameMode;

			_previousGameMode.DidLeaveGameMode();
			_currentGameMode.DidEnterGameMode();

			_previousGameMode.Unsubscribe();
		}


		public void SetPreviousGameMode<T>() where T : GameMode
		{
			_previousGameMode = _loadedGameModes[typeof(T)];
		}


		public void DisableCurrentGameMode()
		{
			DisableGameMode(CurrentGameModeType);
		}

		public void DisableGameMode<T>() where T : GameMode
		{
			DisableGameMode(typeof(T));
		}

		/// <summary>
		/// Only the current mode can be disabled. For example, after switching from A to B,
		/// disabling B enables A, which makes B the previous mode, so disabling A next returns to
		/// B.
		/// </summary>
		public void DisableGameMode(System.Type gameModeType)
		{
			if (CurrentGameModeType != gameModeType)
				return;

			System.Type previousGameModeType = _previousGameMode.GetType();
			if (previousGameModeType == typeof(NullGameMode))
				previousGameModeType = _initialGameMode.Type;

			EnableGameMode(previousGameModeType);
		}


		public void EnableInitialGameMode()
		{
			if (_initialGameMode == null)
				return;

			EnableGameMode(_initialGameMode.Type);
		}

		private GameMode InitializeGameMode(System.Type gameModeType)
		{
			_loadedGameModes[gameModeType] = CreateGameModeInstance(gameModeType);
			
			return _loadedGameModes[gameModeType];
		}

		private GameMode CreateGameModeInstance(System.Type gameModeType)
		{
			// The type needs a public parameterless constructor. A type that is not a GameMode
			// yields a NullGameMode stored under the requested key, so CurrentGameModeType then
			// reports NullGameMode.
			GameMode gameMode = Activator.CreateInstance(gameModeType) as GameMode;

			if (gameMode == null)
				return new NullGameMode();

			return gameMode;
		}
	}
}
