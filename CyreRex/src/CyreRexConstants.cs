/*
 * Defines shared value types: a server record, drive and change classifications, TCP result codes
 * and a three-way match outcome.
 */
using System;

namespace CyreRex
{
	#region Constants

	public struct SERVER_INFO_100 
	{
		public Int32 sv100_platform_id;
		public string sv100_name; 
	};

	/// <summary>
	/// Implicit values start at 0, so default(CWDriveTypeEnum) is Error.
	/// </summary>
	public enum CWDriveTypeEnum
	{
		Error,
		NotFound,
		Removable,
		Fixed,
		Remote,
		CDROM,
		RAMDisk
	};

	public enum ChangeType
	{
		Added,
		Modified,
		Deleted
	};
    #endregion
    /// <summary>
    /// Explicit values keep each code stable when cast to int; only OK is 0.
    /// </summary>
    public enum CWTCPReturn
    {
        OK = 0,
        Server_already_running = 1,
        Unable_to_start_server = 2,
        Unable_to_create_listen_thread = 3,
        Server_not_running = 4,
        Client_already_connected = 5,
        Unable_to_create_socket = 6,
        Unable_to_connect = 7,
        Client_not_connected = 8,
        Unable_to_send_quit = 9,
        Send_failed = 10,
        Send_error = 11,
        Read_error = 12,
        Timed_out = 13,
        Disconnected_by_server = 14
    }
    public enum CloseMatch
    {
        Match,
        Close,
        NoMatch
    }

}
