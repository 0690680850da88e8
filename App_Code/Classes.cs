using System;
using System.Collections;
using System.Data.SqlClient;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using Microsoft.Win32;

/// <summary>
/// Static helpers for the pages. Methods that open their own connection read the skConnectionString
/// entry. Overloads that take a ref connection leave closing it to the caller.
/// </summary>
public abstract class Tools
{
        /// <summary>
        /// Checks access right
        /// </summary>
        /// <param name="AccessRightID">access right id</param>
        /// <param name="AccessRightList">access rights</param>
        /// <returns>True if this user has access right</returns>
        public static bool CheckAccessRight(int AccessRightID, ArrayList AccessRightList)
        {
            // An empty list gives false. Entries are compared through Convert.ToInt32, so boxed
            // database ints and numeric strings both match.
            bool result = false;

            foreach (System.Object obj in AccessRightList)
            {
                //if equals to access right id
                if (Convert.ToInt32(obj) == AccessRightID)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }
        /// <summary>
        /// Updates AccessRightID
        /// Defines access right list (AccessRightList) for current admin
        /// </summary>
        /// <param name="SessionAdminID">current admin id</param>
        /// <param name="AccessRightList">access right list</param>
        public static void UpdateAccessRightID(string SessionAdminID, ref ArrayList AccessRightList)
        {
            // Rows are appended to AccessRightList without clearing it, so calling this twice with
            // the same list duplicates entries.
            string strConnection = ConfigurationManager.ConnectionStrings["skConnectionString"].ConnectionString;
            string strCommand = "SELECT AccessRightID FROM SK_AdminRoleList WHERE AdminID = @AdminID";
            SqlConnection conn = new SqlConnection(strConnection);
            SqlCommand cmd = new SqlCommand(strCommand);
            // A null admin id is sent as an empty string, so the parameter value is never null.
            cmd.Parameters.AddWithValue("@AdminID", SessionAdminID ?? string.Empty);

            conn.Open();
            cmd.Connection = conn;
            SqlDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                //adds access right to access right list (AccessRightList)
                AccessRightList.Add(reader["AccessRightID"]);
            }
            reader.Close();
            conn.Close();
        }
        /// <summary>
        /// Gets license status and returns it
        /// </summary>
        /// <returns>license</returns>
        public static int LicenseInUse()
        {
            int inUse = -1;

            // Every computer counts except those with status 3. AddNewComputer inserts new
            // computers with status 3, so they are not counted until their status changes.
            string strCommand = "SELECT COUNT(*) FROM SK_CompStatus WHERE (StatusID <> 3)";
            string strConnection = ConfigurationManager.ConnectionStrings["skConnectionString"].ConnectionString;
            SqlCommand cmd = new SqlCommand(strCommand);
            cmd.Connection = new SqlConnection(strConnection);
            cmd.Connection.Open();
            inUse = Convert.ToInt32(cmd.ExecuteScalar());
            cmd.Connection.Close();
            return inUse;
        }
        /// <summary>
        /// Parses license from license file to SK_LICENSE license
        /// </summary>
        /// <param name="licfile">license file</param>
        /// <param name="license">license</param>
        public static void CheckAndParseLicenseFile(string licfile, ref SK_LICENSE license)
        {
            // reading license file
            FileStream fs = File.OpenRead(licfile);
            int filelen = (int)fs.Length;
            byte[] signedLicenseData = new byte[filelen];
            fs.Read(signedLicenseData, 0, filelen);
            fs.Close();
            // parsing license file 
            int len_of_data = BitConverter.ToInt32(signedLicenseData, 0);
            // The layout is a 4-byte length N, N bytes of data, a 4-byte length M, 8 more bytes,
            // then the payload. Example: N = 100 puts M at offset 104 and the payload at 116.
            byte[] licenseData = new byte[len_of_data];
            Array.Copy(signedLicenseData, 4, licenseData, 0, len_of_data);
            // M includes the 8 skipped bytes, hence the -8. BitConverter reads both lengths in the
            // machine's byte order.
            int len = BitConverter.ToInt32(signedLicenseData, 4 + len_of_data) - 8;
            byte[] license_real_data = new byte[len];
            Array.Copy(signedLicenseData, 4 + len_of_data + 4 + 8, license_real_data, 0, len);
            int k;
            // Each payload byte is XORed with the low 8 bits of its index, so index 257 uses 1.
            for (k = 0; k < len; k++)
                license_real_data[k] ^= Convert.ToByte(k & 0xff);
            // The payload is UTF-16 little-endian text with one "key:value" field per
            // '\n'-separated line.
            string str = Encoding.Unicode.GetString(license_real_data);
            string[] strings = str.Split('\n');
            char[] dots = new char[] { ':' };
            license.Organization = strings[0].Split(dots)[1]; 
            license.Owner = strings[1].Split(dots)[1];
            license.StartDate = strings[2].Split(dots)[1];
            license.ExpirationDate = strings[3].Split(dots)[1];
            license.Number = Convert.ToInt32(strings[7].Split(dots)[1]);
            // InUse comes from the database rather than the file, so parsing a license also needs
            // the connection string.
            license.InUse = LicenseInUse();
        }
        /// <summary>
        /// Deletes registry key from registry key root
        /// </summary>
        /// <param name="rk">registry key root</param>
        /// <param name="keyname">registry key</param>
        /// <param name="msg">result of operation</param>
        public static void DeleteRegistryKey( RegistryKey rk, string keyname, ref string msg )
        {
            // The key is opened only to tell present from absent. The handle is closed before
            // DeleteSubKeyTree removes the key and all its subkeys.
            RegistryKey rkey = rk.OpenSubKey( keyname );
            if ( rkey != null )
            {
                rkey.Close();
                rk.DeleteSubKeyTree( keyname );
                msg += "Key " + keyname + " deleted\n";
            }
            else
                msg += "Key " + keyname + " not found\n";
        }
        /// <summary>
        /// Deletes registry value
        /// </summary>
        /// <param name="rsk">registry key</param>
        /// <param name="valname">registry value</param>
        /// <param name="msg">result of operation</param>
        public static void DeleteRegistryValue( RegistryKey rsk, string valname, ref string msg )
        {
            try
            {
                // throwOnMissingValue is true, so a missing value is reported through the catch
                // message.
                rsk.DeleteValue( valname, true);
                msg += "Deleted value " + valname + Environment.NewLine;
            }
            catch ( Exception e )
            {
                msg += "Can't delete value " + valname + ". " + e.Message + Environment.NewLine;
            }
        }
        /// <summary>
        /// Deletes string from multi string registry value
        /// </summary>
        /// <param name="rsk">registry key</param>
        /// <param name="valname">registry value</param>
        /// <param name="str4del">string to delete</param>
        /// <param name="msg">result of operation</param>
        public static void DelStrFromMltStrRegVal( RegistryKey rsk, string valname, string str4del, ref string msg )
        {
            // A missing value yields null, and a value that is not a string[] fails the cast;
            // either way this throws before anything is written.
            string[] t = (string[])rsk.GetValue(valname);
            string[] tmp = new string[t.Length];
            int i = 0, j = 0;
            // Every occurrence is removed and logged. Example: {a, b, a} without a leaves {b} and
            // j = 1.
            for (; i < t.Length; i++)
            {
                if (t[i] != str4del)
                    tmp[j++] = t[i];
                else
                    msg += "string " + str4del + "deleted from value " + valname + Environment.NewLine;
            }
            Array.Resize(ref tmp, j);
            // The value is written back even when nothing matched.
            rsk.SetValue(valname, tmp, RegistryValueKind.MultiString);
        }

        /// <summary>
        /// Executes SqlCommand
        /// </summary>
        /// <param name="command">command</param>
		public static void ExecuteNonQuery(SqlCommand command)
		{
			// Opens its own connection and closes it in finally, even when the command throws.
			string strConnection = ConfigurationManager.ConnectionStrings["skConnectionString"].ConnectionString;
			command.Connection = new SqlConnection(strConnection);
			command.Connection.Open();
			try
			{
				command.ExecuteNonQuery();
			}
			finally
			{
				command.Connection.Close();
			}
        }
        /// <summary>
        /// Executes SqlCommand with connection conn
        /// </summary>
        /// <param name="command">command</param>
        /// <param name="conn">connection</param>
		public static void ExecuteNonQuery(SqlCommand command, ref SqlConnection conn)
        {
            string strConnection = ConfigurationManager.ConnectionStrings["skConnectionString"].ConnectionString;
	        // When conn is null, a new open connection is created and handed back through ref. The
	        // caller owns closing it on success and on failure.
	        if (conn == null)
	        {
		        conn = new SqlConnection(strConnection);
		        conn.Open();
	        }
	        command.Connection = conn;
            command.ExecuteNonQuery();
        }
        /// <summary>
        /// Executes SqlCommand with connection conn and transaction trans
        /// </summary>
        /// <param name="command">command</param>
        /// <param name="conn">connection</param>
        /// <param name="trans">transaction</param>
        public static void ExecuteNonQuery(SqlCommand command, ref SqlConnection conn, ref SqlTransaction trans)
        {
            string strConnection = ConfigurationManager.ConnectionStrings["skConnectionString"].ConnectionString;
            if (conn == null)
            {
                conn = new SqlConnection(strConnection);
                conn.Open();
            }
            // A transaction started here is handed back through ref. The caller must Commit or
            // Rollback it, and later commands on conn must carry it.
            if (trans == null)
            {
                trans = conn.BeginTransaction();
            }
            command.Connection = conn;
            command.Transaction = trans;
            command.ExecuteNonQuery();
        }
        /// <summary>
        /// Gets value of strname and returns it in string strval
        /// </summary>
        /// <param name="command">command</param>
        /// <param name="strname">field name or null for the first column</param>
        /// <param name="strval">oupput string</param>
        public static void ExecuteReader_String(SqlCommand command, string strname, ref string strval)
        {
            // command.Connection must already be open. Only the first row is read, and with no
            // rows strval keeps its incoming value.
            SqlDataReader reader = command.ExecuteReader();
            if (reader.Read())
            {
                if (strname == null)
                    strval = Convert.ToString(reader[0]);
                else
                    strval = Convert.ToString(reader[strname]);
            }
            if (reader != null)
                reader.Close();
        }

        /// <summary>
        /// Gets value of strname and returns it in string strval
        /// </summary>
        /// <param name="cmd">command</param>
        /// <param name="strname">field name or null for the first column</param>
        /// <param name="strval">output string</param>
        public static void ExecuteReader_String0(SqlCommand cmd, string strname, ref string strval)
        {
            // Opens and closes a connection of its own around ExecuteReader_String.
            string strConnection = ConfigurationManager.ConnectionStrings["skConnectionString"].ConnectionString;
            cmd.Connection = new SqlConnection(strConnection);
            cmd.Connection.Open();
            ExecuteReader_String(cmd, strname, ref strval);
            cmd.Connection.Close();
        }
        /// <summary>
        /// Gets list of values of strname and returns it in List<string> strlist
        /// </summary>
        /// <param name="command">command</param>
        /// <param name="strname">field name</param>
        /// <param name="strlist">output List<string></param>
		public static void ExecuteReader_StringList(SqlCommand command, string strname, System.Collections.Generic.List<string> strlist)
		{
			SqlDataReader reader = null;
			string strConnection = ConfigurationManager.ConnectionStrings["skConnectionString"].ConnectionString;
			command.Connection = new SqlConnection(strConnection);
			command.Connection.Open();
			// Values are appended to strlist without clearing it.
			reader = command.ExecuteReader();
			while (reader.Read())
			{
				strlist.Add(Convert.ToString(reader[strname]));
			}
			command.Connection.Close();
			if (reader != null)
				reader.Close();
        }
        /// <summary>
        /// Scalars the specified command.
        /// </summary>
        /// <param name="command">The command.</param>
		public static int ExecuteScalar(SqlCommand command)
		{
			string strConnection = ConfigurationManager.ConnectionStrings["skConnectionString"].ConnectionString;
			command.Connection = new SqlConnection(strConnection);
			command.Connection.Open();
			// Convert.ToInt32 turns a null result (no rows) into 0 and a decimal into int. A
			// DBNull result throws InvalidCastException.
			int i = Convert.ToInt32(command.ExecuteScalar());
			command.Connection.Close();
			return i;
        }

        /// <summary>
        /// Scalars the specified command.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="conn">The conn.</param>
        public static int ExecuteScalar(SqlCommand command, ref SqlConnection conn)
		{
			string strConnection = ConfigurationManager.ConnectionStrings["skConnectionString"].ConnectionString;
			// Connection ownership is the same as in the ExecuteNonQuery overload with ref conn.
			if (conn == null)
			{
				conn = new SqlConnection(strConnection);
				conn.Open();
			}

			command.Connection = conn;
			return Convert.ToInt32(command.ExecuteScalar());
        }

        /// <summary>
        /// Scalars the specified command.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="conn">The conn.</param>
        /// <param name="trans">The trans.</param>
        public static int ExecuteScalar(SqlCommand command, ref SqlConnection conn, ref SqlTransaction trans)
        {
            string strConnection = ConfigurationManager.ConnectionStrings["skConnectionString"].ConnectionString;
            if (conn == null)
            {
                conn = new SqlConnection(strConnection);
                conn.Open();
            }

            // The transaction rule is the same as in the three-argument ExecuteNonQuery.
            if (trans == null)
            {
                trans = conn.BeginTransaction();
            }
            command.Connection = conn;
            command.Transaction = trans;
            return Convert.ToInt32(command.ExecuteScalar());
        }
        /// <summary>
        /// Adds new entry into change log
        /// </summary>
        /// <param name="objname">object's name</param>
        /// <param name="objtype">object's type</param>
        /// <param name="propname">property name</param>
        /// <param name="oldval">old value</param>
        /// <param name="newval">new value</param>
        /// <param name="aname">administrator</param>
        public static void AddChangeToLog(string objname, string objtype, string propname, object oldval, object newval, string aname)
        {
            // getting current datetime
            DateTime dt = DateTime.Now;
            // format string for CONVERT func
            string frmtimestr = "CONVERT(datetime, '{0:d2}.{1:d2}.{2} {3:d2}:{4:d2}', 104)";
            // Builds a literal for SQL Server CONVERT style 104 (dd.mm.yyyy hh:mi), dropping
            // seconds and using the web server's local time. Example: day 5, hour 9 and minute 7
            // give "05." and "09:07".
            string strtime = String.Format(frmtimestr, dt.Day, dt.Month, dt.Year, dt.Hour, dt.Minute);
            // Creating string
            String strCommand = "INSERT INTO SK_SettingsEventList (EventTime, ObjName, ObjType, PropName, OldVal, NewVal, Admin) VALUES(" + 
            	strtime + ", @objname, @objtype, @propname, @oldval, @newval, @aname)";
            SqlCommand cmd = new SqlCommand(strCommand);
            cmd.Parameters.AddWithValue("@objname", objname);
            cmd.Parameters.AddWithValue("@objtype", objtype);
            cmd.Parameters.AddWithValue("@propname", propname);
            // oldval and newval are objects, so AddWithValue infers each SQL type from the runtime
            // type of the value.
            cmd.Parameters.AddWithValue("@oldval", oldval);
            cmd.Parameters.AddWithValue("@newval", newval);
            cmd.Parameters.AddWithValue("@aname", aname);            
            ExecuteNonQuery(cmd);
        }
        /// <summary>
        /// Adds or updates user (if username already exists in db).
        /// </summary>
        /// <param name="UserName">user name</param>
        /// <param name="UserPath">user path</param>
        /// <param name="UserSid">user sid</param>
        /// <param name="bUserDisabled">is user disabled</param>
        /// <param name="conn">connection</param>
        public static void AddNewUser(
            string UserName, 
            string UserPath, 
            string UserSid, 
            bool bUserDisabled, 
            ref SqlConnection conn)
        {
            // Checking if object already exists
            SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM SK_UserList WHERE UserSID = " +
                "@UserSID");
            // The existence check and the update each use a connection of their own; only the
            // insert goes through conn.
            cmd.Parameters.AddWithValue("@UserSID", UserSid);

            int userCount = Tools.ExecuteScalar(cmd);
            if (userCount > 0)
            {
                // user exists; updating info
                SqlCommand cmd1 = new SqlCommand("UPDATE SK_UserList SET UserName = @UserName, UserPath = " +
                    "@UserPath WHERE (UserSID = @UserSID)");
                // An update leaves UserDisabled as stored, because bUserDisabled is used only for
                // a new row.
                cmd1.Parameters.AddWithValue("@UserName", UserName);
                cmd1.Parameters.AddWithValue("@UserPath", UserPath);
                cmd1.Parameters.AddWithValue("@UserSID", UserSid);

                ExecuteNonQuery(cmd1);
            }
            else
            {
                // new user; adding to db
                SqlCommand cmd2 = new SqlCommand("INSERT INTO SK_UserList (UserName, UserPath, UserDisabled, " +
                    "UserSID) VALUES(@UserName, @UserPath, @UserDisabled, @UserSID)\n SELECT SCOPE_IDENTITY()");
                cmd2.Parameters.AddWithValue("@UserName", UserName);
                cmd2.Parameters.AddWithValue("@UserPath", UserPath);
                cmd2.Parameters.AddWithValue("@UserDisabled", Convert.ToByte(bUserDisabled));
                cmd2.Parameters.AddWithValue("@UserSID", UserSid);

                // executing command and getting back new user id
                int userid = Tools.ExecuteScalar(cmd2, ref conn);
                // The insert batch ends with SELECT SCOPE_IDENTITY(), so the scalar is the new id,
                // and 0 is treated as failure.
                if (userid == 0)
                    throw (new System.Exception("userID == 0"));
            }
                
        }
        /// <summary>
        /// Adds or updates computer (if computer name already exists in db).
        /// </summary>
        /// <param name="CompName">computer name</param>
        /// <param name="CompPath">computer path</param>
        /// <param name="OS">OS</param>
        /// <param name="CompSid">computer sid</param>
        /// <param name="conn">connection</param>
        public static void AddNewComputer(
            string CompName, 
            string CompPath, 
            string OS, 
            string CompSid, 
            ref SqlConnection conn)
        {
            // Checking if object already exists
            SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM SK_ComputerList WHERE CompSID = " +
                "@CompSID");
            // Computers are matched by CompSID, so a renamed computer with the same SID is updated
            // in place.
            cmd.Parameters.AddWithValue("@CompSID", CompSid);

            int compCount = Tools.ExecuteScalar(cmd);
            if (compCount > 0)
            {
                // computer exists; updating info
                SqlCommand cmd1 = new SqlCommand("UPDATE SK_ComputerList SET CompName = @CompName, " +
                    "CompPath = @CompPath, OS = @OS WHERE (CompSID = @CompSID)");
                cmd1.Parameters.AddWithValue("@CompName", CompName);
                cmd1.Parameters.AddWithValue("@CompPath", CompPath);
                cmd1.Parameters.AddWithValue("@OS", OS);
                cmd1.Parameters.AddWithValue("@CompSID", CompSid);

                Tools.ExecuteNonQuery(cmd1);
            }
            else
            {
                // new computer; adding to db
                SqlTransaction trans = null;
                // The list row and its status row go into one transaction, so a failure rolls back
                // both. The transaction is created inside ExecuteScalar and returned through
                // trans.
                try
                {
                    SqlCommand cmd2 = new SqlCommand("INSERT INTO SK_ComputerList (CompName, CompPath, OS, " + 
                        "CompSID) VALUES(@CompName, @CompPath, @OS, @CompSID)\n SELECT SCOPE_IDENTITY()");
                    cmd2.Parameters.AddWithValue("@CompName", CompName);
                    cmd2.Parameters.AddWithValue("@CompPath", CompPath);
                    cmd2.Parameters.AddWithValue("@OS", OS);
                    cmd2.Parameters.AddWithValue("@CompSID", CompSid);

                    int compid = Tools.ExecuteScalar(cmd2, ref conn, ref trans);
                    if (compid == 0)
                        throw (new System.Exception("compID == 0"));

                    // A new computer starts with status 3, which LicenseInUse leaves out.
                    SqlCommand cmd3 = new SqlCommand("INSERT INTO SK_CompStatus (CompID, StatusID) VALUES('" +
                        compid + "', '3')");
                    Tools.ExecuteNonQuery(cmd3, ref conn, ref trans);

                    trans.Commit();

                }
                catch (Exception exception)
                {
                    if (trans != null)
                        trans.Rollback();
                    // Only the message is carried into the new exception, and conn stays open for
                    // the caller to close.
                    throw (new Exception(exception.Message));
                }
            }
        }
        /// <summary>
        /// Gets level ID and returns it
        /// </summary>
        /// <param name="table">table name</param>
        /// <param name="idname">field name</param>
        /// <param name="idval">field value</param>
        /// <param name="levelID">level id</param>
        public static void GetLevel(string table, string idname, int idval, ref int levelID)
        {
            // table and idname go into the SQL text as given, and only idval is a parameter. With
            // no matching row or a null level, strLevelID is "" and Convert.ToInt32 throws
            // FormatException.
            string strLevelID = "";
            SqlCommand cmd = new SqlCommand("SELECT * FROM " + table + " WHERE (" + idname + " = @idval)");
            cmd.Parameters.AddWithValue("@idval", idval);
            Tools.ExecuteReader_String0(cmd, "levelID", ref strLevelID);
            levelID = Convert.ToInt32(strLevelID);
        }
        /// <summary>
        /// Sets level ID
        /// </summary>
        /// <param name="table">table name</param>
        /// <param name="idname">field name</param>
        /// <param name="idval">field value</param>
        /// <param name="levelID">level id</param>
        public static void SetLevel(string table, string idname, int idval, int levelID)
        {
            // table and idname go into the SQL text as given. When no row matches, nothing is
            // updated and no error is raised.
            SqlCommand cmd = new SqlCommand("UPDATE " + table + " SET LevelID = @levelID WHERE (" + idname + " = @idval)");
            cmd.Parameters.AddWithValue("@levelID", levelID);
            cmd.Parameters.AddWithValue("@idval", idval);
            Tools.ExecuteNonQuery(cmd);
        }
        /// <summary>
        /// Sets user template
        /// </summary>
        /// <param name="UserID">user id</param>
        /// <param name="NewTmplID">configuration id</param>
        public static void SetUserTemplate(string UserID, string NewTmplID)
        {
            SqlCommand cmd = new SqlCommand("UPDATE SK_UserList SET TmplID = @NewTmplID WHERE (UserID = @UserID)");
            cmd.Parameters.AddWithValue("@NewTmplID", NewTmplID);
            cmd.Parameters.AddWithValue("@UserID", UserID);
            Tools.ExecuteNonQuery(cmd);
        }
        /// <summary>
        /// Sets computer template
        /// </summary>
        /// <param name="CompID">computer id</param>
        /// <param name="NewTmplID">configuration id</param>
        public static void SetComputerTemplate(string CompID, string NewTmplID)
        {
            SqlCommand cmd = new SqlCommand("UPDATE SK_ComputerList SET TmplID = @NewTmplID WHERE (CompID = @CompID)");
            cmd.Parameters.AddWithValue("@NewTmplID", NewTmplID);
            cmd.Parameters.AddWithValue("@CompID", CompID);
            Tools.ExecuteNonQuery(cmd);
        }
        /// <summary>
        /// Checks if template in use
        /// </summary>
        /// <param name="table">table name</param>
        /// <param name="TmplID">template id</param>
        /// <returns>True if template in use</returns>
        public static bool TemplateInUse(string table, string TmplID)
        {
            // table goes into the SQL text as given, and only TmplID is a parameter.
            SqlCommand cmdgettmplcount = new SqlCommand("SELECT COUNT(*) FROM " + table + " WHERE TmplID = @TmplID");
            cmdgettmplcount.Parameters.AddWithValue("@TmplID", TmplID);
            int tmplcount = Tools.ExecuteScalar(cmdgettmplcount);
            return (tmplcount > 0);
        }
        /// <summary>
        /// Checks if user template in use
        /// </summary>
        /// <param name="TmplID">template id</param>
        /// <returns>True if user template in use</returns>
        public static bool UserTmplInUse(string TmplID)
        {
            return TemplateInUse("SK_UserList", TmplID);
        }
        /// <summary>
        /// Checks if computer template in use
        /// </summary>
        /// <param name="TmplID">template id</param>
        /// <returns>True if computer template in use</returns>
        public static bool CompTmplInUse(string TmplID)
        {
            return TemplateInUse("SK_ComputerList", TmplID);
        }
        /// <summary>
        /// Corrects computer status
        /// </summary>
        public static void CorrectComputerStatus()
        {
            SqlDataReader reader = null;
            string strCommand = "SELECT * FROM SK_CompStatus";
            string strConnection = ConfigurationManager.ConnectionStrings["skConnectionString"].ConnectionString;
            SqlCommand cmd = new SqlCommand(strCommand);                    
            cmd.Connection = new SqlConnection(strConnection);
            cmd.Connection.Open();
            // Each update below opens its own connection through ExecuteNonQuery, because this
            // reader keeps the first connection busy.
            reader = cmd.ExecuteReader();
	        while (reader.Read())
	        {
		        DateTime dt = DateTime.Now;
		        int statusID = Convert.ToInt32(reader["StatusID"]);
		        string computerID = Convert.ToString(reader["CompID"]);
		        // ru-RU formats the time as day.month.year, a space, then hours:minutes:seconds,
		        // and the splits below rely on that. A null time converts to "" and the row is
		        // skipped.
		        string lastUpdateTime = Convert.ToString(reader["LastUpdateTime"], new System.Globalization.CultureInfo("ru-RU"));
		        // Only statuses below 3 or equal to 5 are checked.
		        if ((statusID < 3 || statusID == 5) && lastUpdateTime != "")
		        {
			        string[] dateTime = lastUpdateTime.Split(' ');
			        string[] date = dateTime[0].Split('.');
			        string[] time = dateTime[1].Split(':');
			        // A row becomes status 5 when the current day, month or year is greater than
			        // the stored one, or when the minutes of the day differ by more than 2.
			        // Example: stored 10:00 and now 10:03 give 603 - 600 = 3.
			        if (dt.Day > Convert.ToInt32(date[0]) || dt.Month > Convert.ToInt32(date[1]) || dt.Year > Convert.ToInt32(date[2]) || 
                        (dt.Hour * 60 + dt.Minute) - (Convert.ToInt32(time[0]) * 60 + Convert.ToInt32(time[1])) > 2)
			        {
                        SqlCommand cmd1 = new SqlCommand("UPDATE SK_CompStatus SET StatusID = '5' WHERE (CompID = @CompID)");
                        cmd1.Parameters.AddWithValue("@CompID", computerID);
				        Tools.ExecuteNonQuery(cmd1);
			        }
		        }
	        }
            cmd.Connection.Close();
            if (reader != null)
                reader.Close();
        }

        /// <summary>
        /// Gets computer ID by computer name
        /// </summary>
        /// <param name="CompName">computer name</param>
        /// <param name="CompID">computer id</param>
        public static void GetCompIdByName(string CompName, ref string CompID)
        {
            SqlCommand cmdgetid = new SqlCommand();
            cmdgetid.CommandText = "SELECT CompID FROM SK_ComputerList WHERE (CompName = " +
                "@CompName)";
            cmdgetid.Parameters.AddWithValue("@CompName", CompName);
            Tools.ExecuteReader_String0(cmdgetid, "CompID", ref CompID);
        }
        /// <summary>
        /// Generates random salt for password with size size (bytes)
        /// </summary>
        /// <param name="size">size in bytes</param>
        /// <returns>random salt for password</returns>
        public static byte[] GenerateRandom(int size)
        {
            // A size of 0 gives an empty array, and a negative size throws OverflowException.
            byte[] randomSalt = new byte[size];
            RNGCryptoServiceProvider csp = new RNGCryptoServiceProvider();
            csp.GetBytes(randomSalt);
            return randomSalt;  
        }
        /// <summary>
        /// hashes password, using salt
        /// </summary>
        /// <param name="salt">salt</param>
        /// <param name="password">password</param>
        /// <returns>hash code</returns>
        public static byte[] HashPassword(byte[] salt, string password)
        {
            byte[] hashedBytes;
            Encoding encoding = Encoding.UTF8;
            // The buffer is sized for the worst-case UTF-8 length, but only the salt plus the
            // bytes actually written are hashed. Example: a 16-byte salt and "abc" give a 28-byte
            // buffer (16 + 12) and a 19-byte input.
            byte[] rawsalted = new byte[salt.Length + encoding.GetMaxByteCount(password.Length)];
            try
            {
                Array.Copy(salt, 0, rawsalted, 0, salt.Length);
                int passwordLength = encoding.GetBytes(password, 0, password.Length, rawsalted, salt.Length);
                using (HashAlgorithm halg = new SHA256Managed())
                {
                    hashedBytes = halg.ComputeHash(rawsalted, 0, salt.Length + passwordLength);
                }
            }
            finally
            {
                // Clears the salted plaintext copy whether or not hashing throws.
                Array.Clear(rawsalted, 0, rawsalted.Length);
            }
            return hashedBytes;
        }

        /// <summary>
        /// Verifies if password corresponds to original hash code
        /// </summary>
        /// <param name="password">password</param>
        /// <param name="salt">salt</param>
        /// <param name="orighash">original hash code</param>
        /// <returns>True if password is correct</returns>
        public static bool Verify(string password, byte[] salt, byte[] orighash)
        {
            byte[] newhash = HashPassword(salt, password);
            // Hashes of different length never match; otherwise the loop returns false at the
            // first differing byte.
            if (newhash.Length == orighash.Length)
            {
                for (int i = 0; i < newhash.Length; i++)
                {
                    if (newhash[i] != orighash[i])
                        return false;
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Gets pageSize
        /// </summary>
        /// <param name="SessionPageSize">session</param>
        /// <returns>string, which contains number of computers on page</returns>
        public static String GetPageSize(object SessionPageSize)
        {
		        string pageSize = "20";
		        // Values below 20 fall back to "20", and a non-numeric value throws
		        // FormatException. Example: 10 gives "20" and 50 gives "50".
		        if (SessionPageSize != null && Convert.ToInt32(SessionPageSize) >= 20)
			        pageSize = Convert.ToString(SessionPageSize);
		        return pageSize;
	        }
        /// <summary>
        /// Gets filter string
        /// </summary>
        /// <param name="SessionFilter">session</param>
        /// <returns>filter</returns>
        public static String GetFilterString(object SessionFilter)
        {
            if (SessionFilter == null)
			        return "";
		        return Convert.ToString(SessionFilter);
        }

        /// <summary>
        /// Contains license data
        /// </summary>
        public struct SK_LICENSE
        {
            /// <summary>
            /// Filled through ref by CheckAndParseLicenseFile, where InUse is a database count and
            /// the other fields come from the file.
            /// </summary>
            public string Organization;
            public string Owner;
            public string StartDate;
            public string ExpirationDate;
            public int Number;
            public int InUse;
        }

        /// <summary>
        /// Access rights of the shared folders page (ids of SK_AccessRightList)
        /// </summary>
        public enum AccessRightList
        {
            SharedFolders = 15,
            SharedFoldersModify = 16
        }
} 

/// <summary>
/// Access rights of the port pages (ids of SK_AccessRightList)
/// </summary>
public enum AccessRight
{
    InfoPortCommonView = 11,
    InfoPortCommonWrite = 12,
    SvcPortCommonView = 13,
    SvcPortCommonWrite = 14
}
