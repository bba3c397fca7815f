using System;
using System.Reflection;
using ProtoBuf;
using ProtoBuf.Meta;
using UnityEngine;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.Initialization
{
	public class ProtobufInit : MonoBehaviour
	{
		static private Assembly _appMessageAssembly;
		static private Assembly _sharedMessageAssembly;
		
		static bool _isInitialized;
		
		[SerializeField] bool _isLevelEditor;
		
		void Awake()
		{
			Initialize( _isLevelEditor );
		}
		
		public static void Initialize( bool isLevelEditor = false )
		{
			if ( _isInitialized )
			{
				return;
			}
			
			// Set before any work is done, so later calls, whether from Awake or direct, return
			// early.
			_isInitialized = true;
			
			isLevelEditor = false;
			
			// The model is installed before subscribing, because the handler is attached to
			// ProtobufMessage.Model.
			ProtobufMessage.SetRuntimeTypeModel( new GarnoLor() );
			
			ProtobufMessage.Model.DynamicTypeFormatting += HandleDynamicTypeFormatting;
		}
		
		static void HandleDynamicTypeFormatting( object sender, TypeFormatEventArgs args )
		{
			// Leaves names already resolved by an earlier handler untouched.
			if ( args.Type != null )
			{
				//Already formatted.
				return;
			}
			
			Assembly messageAssembly = GetAssemblyForMessageType( args.FormattedName );
			
			if ( ( args.Type == null ) && !string.IsNullOrEmpty( args.FormattedName ) )
			{
				// Keeps only the type part of an assembly-qualified name, e.g. "Belsavel.Game.Foo,
				// SomeAssembly" gives "Belsavel.Game.Foo". Assembly.GetType returns null when the
				// type is not found.
				string typeName = args.FormattedName.Split( ',' ).GetFirst();
				args.Type = messageAssembly.GetType( typeName );
			}		
		}
		
		static void HandleDefaultDynamicTypeFormatting( object sender, TypeFormatEventArgs args )
		{
			if ( args.Type == null && !string.IsNullOrEmpty( args.FormattedName ) )
			{
				string typeName = args.FormattedName.Split( ',' ).GetFirst();				
				args.Type = Assembly.GetExecutingAssembly().GetType( typeName );
			}
		}
		
		public static Assembly GetAssemblyForMessageType( string messageType )
		{
			// A plain substring test: any name containing "Belsavel.Game" goes to the app assembly,
			// and everything else goes to the shared assembly.
			if ( messageType.Contains( "Belsavel.Game" ) )
			{
				//all s8 mobile project message types are in the apphost assembly.
				return GetAppMessageAssembly();
			}
			else
			{
				return GetSharedMessageAssembly();
			}
		}
		
		private static Assembly GetSharedMessageAssembly()
		{
			// Looked up once and cached for later calls.
			if ( _sharedMessageAssembly == null )
			{
				_sharedMessageAssembly = Assembly.GetAssembly( typeof( SelfDescribingProtobufMessage ) );
			}
			
			return _sharedMessageAssembly;
		}
		
		private static Assembly GetAppMessageAssembly()
		{
			if ( _appMessageAssembly == null )
			{
				_appMessageAssembly = Assembly.GetAssembly( typeof( Belsavel.Game.AppConstantsMessage ) );
			}
			
			return _appMessageAssembly;
		}
	}
}
