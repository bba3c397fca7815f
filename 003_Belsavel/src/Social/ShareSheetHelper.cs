/*
 * Holds one lazily created shared instance whose setup and sharing calls do nothing; IsAvailable
 * reports false for every level id.
 */
namespace Belsavel.Social
{
	public class ShareSheetHelper
	{
		private static ShareSheetHelper _instance;
		public ShareSheetHelper()
		{
		}
		
		public static ShareSheetHelper Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new ShareSheetHelper();
				}
				return _instance;
			}
		}
		
		public void Initialize(IShareSheetHelperDelegate setupDelegate)
		{
		}
		
		public void ShareScreenShot() {
		}
		
		private void ShareTexture(string data)
		{			
		}

		public bool IsAvailable(int levelId)
		{
			return false;
		}
	}
}
