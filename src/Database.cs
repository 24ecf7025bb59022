using UnityEngine;
using Mono.Data.Sqlite;

/// <summary>
/// Writes a claimed mission back to the same file that MisionManage reads.
/// </summary>
public class Database {

		static SqliteConnection _conn;

		public static void ConnectDB()
		{
				string path = (Application.platform != RuntimePlatform.Android ? Application.dataPath : Application.persistentDataPath) + "/" + GameConstan.dataName;
				_conn = new SqliteConnection ("URI=file:" + path);
				_conn.Open ();
		}

		public static void update_isFinishMission(string content)
		{
				SqliteCommand cmd = new SqliteCommand ("update MISSION set result_finish = 1 where Content = @content", _conn);
				cmd.Parameters.AddWithValue ("@content", content);
				cmd.ExecuteNonQuery ();
				_conn.Close ();
		}

}
