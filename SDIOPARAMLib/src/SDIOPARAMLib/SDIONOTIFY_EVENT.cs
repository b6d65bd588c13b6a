namespace SDIOPARAMLib
{
	// Generated from IDL enum "SDIONOTIFY_EVENT".
	public enum SDIONOTIFY_EVENT
	{
		/// <summary>
		/// The values are single bits, so several events can be combined into one value.
		/// </summary>
		SDIO_NOTIFY_INVALID = 0,
		SDIO_NOTIFY_SAVE = 1,
		SDIO_NOTIFY_UPDATE_UI = 2,
		SDIO_NOTIFY_ACCESS = 4,
		SDIO_NOTIFY_RELOAD_WS = 8
	}
}
