/*
 * Lazily created singleton model holding the system data patch id as a string. PatchId returns an
 * empty string until data arrives. Disposing clears the instance, so the next access builds a new
 * one.
 */
using Belsavel.Core.GameContext;

namespace Belsavel.Core
{
	public class SystemDataPatchId : GameContextModel<string> 
    {
		// instance generation
		private static SystemDataPatchId _instance;
		public static SystemDataPatchId Instance
		{
			get 
			{
				if(_instance == null)
				{
					_instance = new SystemDataPatchId();
				}
				return _instance;
			}
		}

		public SystemDataPatchId() { }

		public string PatchId
		{
			get
			{
				if(Data != null)
				{
					return Data;
				}
				return string.Empty;
			}
		}

		// overriden functions
		protected override void HandleOnDispose()
		{
			_instance = null;
			base.HandleOnDispose ();
		}
	}
}
