/*
 * Caches map tile images in a SQLite database file, with one table per zoom level named "Tiles"
 * plus the zoom number, and one row per tile keyed by a "zoom_x_y" name. The constructor prepares
 * directories, creates the file if it is absent, opens the one connection held in cnn for the
 * object's lifetime, and creates the zoom 4 to 17 tables. The Save overloads and SaveByte insert a
 * row stamped with the current time, update rewrites a present row or falls back to Save, and Read
 * and ReadByte fetch the Tile blob. The static timeUpdata and boolUpdata are shared by every
 * instance and add a CacheTime filter to update and to the reads. StreamUtil turns a stream into
 * the byte array that one Save overload stores.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;

namespace MapLib.Files
{
    public class SaveMap
    {
        /// <summary>
        /// Shared by every instance and reset to the current time by each constructor; update and
        /// the reads compare CacheTime against text built from this value.
        /// </summary>
        public static DateTime timeUpdata;
        /// <summary>
        /// When true, Read and ReadByte add a CacheTime filter, so older rows are treated as
        /// missing; as a static field it starts false.
        /// </summary>
        public static Boolean boolUpdata;
        /// <summary>
        /// One connection reused by every command; Open closes it and swaps its connection string
        /// before reopening.
        /// </summary>
        SQLiteConnection cnn = new SQLiteConnection();
        /// <summary>
        /// Path below the application base directory; the constructor's parameter shadows this
        /// field, and Open overwrites it with whatever path the constructor received.
        /// </summary>
        string datasource = string.Format(@"{0}Google_MapCache\DataExp.db", AppDomain.CurrentDomain.BaseDirectory);
        /// <summary>
        /// Mirror of the tables in the open database, rebuilt from scratch by each GetTableName
        /// call.
        /// </summary>
        public List<string> TableNames = new List<string>();
        
        #region 非INT
        /// <summary>
        /// Steps must run in this order: Open sets up cnn, which GetTableName and CreateTable both
        /// query.
        /// </summary>
        public SaveMap(string datasource)
        {
            timeUpdata = DateTime.Now;
            MapFile.CreatedFile();//创建目录文件
            if (!File.Exists(datasource))
            {
                CreateDB(datasource);//创建数据库
            }
            Open(datasource);
            GetTableName();
            // Covers zoom 4 through 17, so 14 tables; tiles at other zooms have no table unless
            // CreateTable is called for them, and their inserts fail inside the try.
            for (int num = 4; num < 18; num++)
            {
                CreateTable(num);
            }
        }

        /// <summary>
        /// Returns true whenever it returns; a failed cnn.Open throws to the caller instead.
        /// UseUTF16Encoding false keeps the database text encoding at UTF-8.
        /// </summary>
        private Boolean Open(string datasource)
        {
            this.datasource = datasource;
            cnn.Close();
            SQLiteConnectionStringBuilder sb = new SQLiteConnectionStringBuilder();
            sb.DataSource = datasource;
            sb.UseUTF16Encoding = false;
            cnn.ConnectionString = sb.ToString();
            cnn.Open();
            return true;
        }        

        /// <summary>
        /// Reads the stream from its current position to the end; an empty result stores nothing.
        /// Example: x=3, y=5, zoom=10 inserts the row named "10_3_5" into Tiles10.
        /// </summary>
        public void Save(int x, int y, int zoom, Stream imgStream)
        {
            try
            {
                SQLiteCommand cmd = cnn.CreateCommand();
                string sqlname = zoom.ToString() + "_" + x.ToString() + "_" + y.ToString();
                string sqlTable = "Tiles" + (zoom).ToString();
                byte[] bytes = StreamUtil.ReadFully(imgStream);//字节类型        
                if (bytes.Length == 0)
                {
                    return;
                }                
                // Values are positional and follow the column order that CreateTable defines:
                // Name, X, Y, Zoom, Tile, CacheTime. Because Name is the primary key, inserting a
                // tile that already exists raises inside the try and ends the call with no report.
                cmd.CommandText = "insert into " + sqlTable + " values('" + sqlname + "','" + x.ToString() + "','" + y.ToString() + "','" + zoom.ToString() + "',@maptile,@data)"; ;
                SQLiteParameter parameter = new SQLiteParameter("@maptile", DbType.Binary);
                SQLiteParameter parameter_s = new SQLiteParameter("@data", DbType.DateTime);
                parameter.Value = bytes;  //值对象            
                parameter_s.Value = DateTime.Now;
                cmd.Parameters.Add(parameter); //添加参数
                cmd.Parameters.Add(parameter_s); //添加参数            
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            { }            
        }        
        public void SaveByte(int x, int y, int zoom, byte[] buffer)
        {
            // This check sits before the try, so a null buffer raises an exception to the caller
            // rather than being caught.
            if (buffer.Length == 0)
            {
                return;
            }
            try
            {
                SQLiteCommand cmd = cnn.CreateCommand();
                string sqlname = zoom.ToString() + "_" + x.ToString() + "_" + y.ToString();
                string sqlTable = "Tiles" + (zoom).ToString();
                cmd.CommandText = "insert into " + sqlTable + " values('" + sqlname + "','" + x.ToString() + "','" + y.ToString() + "','" + zoom.ToString() + "',@maptile,@data)"; ;
                SQLiteParameter parameter = new SQLiteParameter("@maptile", DbType.Binary);
                SQLiteParameter parameter_s = new SQLiteParameter("@data", DbType.DateTime);
                parameter.Value = buffer;  //值对象            
                parameter_s.Value = DateTime.Now;
                cmd.Parameters.Add(parameter); //添加参数
                cmd.Parameters.Add(parameter_s); //添加参数            
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// Re-encodes the image as JPEG whatever its source format, then inserts it the same way as
        /// the stream overload; a null image stores nothing.
        /// </summary>
        public void Save(int x, int y, int zoom, Image image)
        {
            if (image == null)
            { return; }
            try
            {
                SQLiteCommand cmd = cnn.CreateCommand();
                string sqlname = zoom.ToString() + "_" + x.ToString() + "_" + y.ToString();
                string sqlTable = "Tiles" + (zoom).ToString();
                MemoryStream mStream = new MemoryStream();
                image.Save(mStream, ImageFormat.Jpeg);
                byte[] bytes = new byte[mStream.Length];
                // Rewinds to the start because image.Save leaves the position at the end.
                mStream.Position = 0;
                mStream.Read(bytes, 0, Convert.ToInt32(mStream.Length));
                mStream.Close();

                if (bytes.Length == 0)
                {
                    return;
                }
                cmd.CommandText = "insert into " + sqlTable + " values('" + sqlname + "','" + x.ToString() + "','" + y.ToString() + "','" + zoom.ToString() + "',@maptile,@data)"; ;
                SQLiteParameter parameter = new SQLiteParameter("@maptile", DbType.Binary);
                SQLiteParameter parameter_s = new SQLiteParameter("@data", DbType.DateTime);
                parameter.Value = bytes;  //值对象            
                parameter_s.Value = DateTime.Now;

                cmd.Parameters.Add(parameter); //添加参数
                cmd.Parameters.Add(parameter_s); //添加参数
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            { }            
        }

        /// <summary>
        /// Replaces a present tile only if its CacheTime is below the text cutoff built from
        /// timeUpdata; a tile that is not present is inserted through Save instead.
        /// </summary>
        public void update(int x, int y, int zoom, Image image)
        {
            try
            {
                if (Contains(x, y, zoom))
                {
                    SQLiteCommand cmd = cnn.CreateCommand();
                    string sqlname = zoom.ToString() + "_" + x.ToString() + "_" + y.ToString();
                    string sqlTable = "Tiles" + (zoom).ToString();
                    MemoryStream mStream = new MemoryStream();
                    image.Save(mStream, ImageFormat.Jpeg);
                    byte[] bytes = new byte[mStream.Length];
                    mStream.Position = 0;
                    mStream.Read(bytes, 0, Convert.ToInt32(mStream.Length));
                    mStream.Close();

                    if (bytes.Length == 0)
                    {
                        return;
                    }
                    string sql = "UPDATE '" + sqlTable + "' SET Tile=@maptile Where  CacheTime<'2" + timeUpdata.ToShortDateString() + "' and Name='" + sqlname + "'";
                    cmd.CommandText = sql;
                    SQLiteParameter parameter = new SQLiteParameter("@maptile", DbType.Binary);
                    parameter.Value = bytes;  //值对象            

                    cmd.Parameters.Add(parameter); //添加参数
                    cmd.ExecuteNonQuery();
                    // Tile is written before CacheTime because both statements filter on
                    // CacheTime; stamping the time first could leave the Tile statement matching
                    // no row.
                    sql = "UPDATE '" + sqlTable + "' SET CacheTime=@data Where  CacheTime<'2" + timeUpdata.ToShortDateString() + "' and Name='" + sqlname + "'";
                    cmd.CommandText = sql;
                    SQLiteParameter parameter_s = new SQLiteParameter("@data", DbType.DateTime);
                    parameter_s.Value = DateTime.Now;

                    // The command still holds @maptile from the first statement; only @data is
                    // added for this one.
                    cmd.Parameters.Add(parameter_s); //添加参数
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }
                else
                {
                    Save(x, y, zoom, image);
                }

            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Name is the primary key, so the query returns at most one row, and the method returns
        /// the first one decoded. It returns null when no row matches, when boolUpdata filters the
        /// row out, or when decoding throws.
        /// </summary>
        public Image Read(int x, int y, int zoom)
        {
            string sqlname = zoom.ToString() + "_" + x.ToString() + "_" + y.ToString();          
            string sqlTable = "Tiles" + (zoom).ToString();
            string sql = "Select Tile From " + sqlTable + "  Where Name='" + sqlname + "'";
            // Dates are compared as text against the ISO date form of timeUpdata.
            if (boolUpdata)
            {
                sql += " And CacheTime>'" + timeUpdata.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "'";
            }
            SQLiteCommand cmd = cnn.CreateCommand();
            cmd.CommandText = sql;
            // ExecuteReader sits before the try, so a query error, such as a missing table,
            // reaches the caller.
            SQLiteDataReader reader = cmd.ExecuteReader();
            try
            {
                while (reader.Read())
                {
                    //根据字段名称来获取数据
                    byte[] bytes = (byte[])reader.GetValue(0);
                    // Wraps the blob in a stream positioned at 0, which the Bitmap constructor
                    // decodes.
                    MemoryStream memoryStream = new MemoryStream();
                    foreach (byte bt in bytes)
                    {
                        memoryStream.WriteByte(bt);
                    }
                    memoryStream.Position = 0;
                    Bitmap source = new Bitmap(memoryStream);
                    // A Bitmap built from a stream needs that stream for its lifetime, so an
                    // independent copy is returned and the source and stream are released.
                    Bitmap bitmap = new Bitmap(source);
                    source.Dispose();
                    memoryStream.Close();
                    reader.Dispose();
                    cmd.Dispose();
                    return bitmap;
                }
            }
            catch (Exception ex)
            {

                reader.Dispose();                 
                cmd.Dispose();
                return null;
            }
            reader.Dispose();            
            cmd.Dispose();
            return null;
        }
        /// <summary>
        /// Same lookup and filter as Read, but it returns the stored blob undecoded, or null when
        /// no row matches or the cast to byte[] fails.
        /// </summary>
        public byte[] ReadByte(int x, int y, int zoom)
        {
            string sqlname = zoom.ToString() + "_" + x.ToString() + "_" + y.ToString();
            string sqlTable = "Tiles" + (zoom).ToString();
            string sql = "Select Tile From " + sqlTable + "  Where Name='" + sqlname + "'";
            if (boolUpdata)
            {
                sql += " And CacheTime>'" + timeUpdata.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "'";
            }
            SQLiteCommand cmd = cnn.CreateCommand();
            cmd.CommandText = sql;
            SQLiteDataReader reader = cmd.ExecuteReader();
            try
            {
                while (reader.Read())
                {
                    //根据字段名称来获取数据
                    byte[] bytes = (byte[])reader.GetValue(0);
                    reader.Dispose();
                    cmd.Dispose();
                    return bytes;
                }
            }
            catch (Exception ex)
            {
                reader.Dispose();
                cmd.Dispose();
                return null;
            }
            reader.Dispose();
            cmd.Dispose();
            return null;
        }
        /// <summary>
        /// True when a row with the tile's name exists in that zoom's table. Nothing here catches
        /// exceptions, so a query on a missing table throws to the caller.
        /// </summary>
        public Boolean Contains(int x, int y, int zoom)
        {
            string sqlname = zoom.ToString() + "_" + x.ToString() + "_" + y.ToString();           
            string sqlTable = "Tiles" + (zoom).ToString();
            string sql = "Select name From " + sqlTable + "  Where Name='" + sqlname + "'";
            SQLiteCommand cmd = cnn.CreateCommand();
            cmd.CommandText = sql;
            int index=cmd.ExecuteNonQuery();
            SQLiteDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                reader.Dispose();                
                cmd.Dispose();
                return true;
            }
            reader.Dispose();            
            cmd.Dispose();            
            return false;
        }

        /// <summary>
        /// Calls GetTableName first, so a table that already exists is skipped. The Name primary
        /// key enforces one row per tile.
        /// </summary>
        public void CreateTable(Int32 zoom)
        {
            
            string sqlTable = "Tiles" + zoom.ToString();
            GetTableName();
            if (TableNames.Contains(sqlTable))
            { return; }
            string sql = "CREATE TABLE [" + sqlTable + "] ([Name] CHAR NOT NULL,[X] INTEGER NOT NULL,[Y] INTEGER NOT NULL,[Zoom] INTEGER NOT NULL, [Tile] BLOB NOT NULL,[CacheTime] DATETIME,CONSTRAINT [sqlite_autoindex_" + sqlTable + "_1] PRIMARY KEY ([Name]));";
            SQLiteCommand cmd = cnn.CreateCommand();
            cmd.CommandText = sql;          
            cmd.ExecuteNonQuery();
            cmd.Dispose();
        }
        void GetTableName()
        {
            // Cleared first so that names from an earlier call do not linger.
            TableNames.Clear();
            string querystring = "select name from sqlite_master where type='table' order by name";
            SQLiteCommand cmd = cnn.CreateCommand();
            cmd.CommandText = querystring;            
            SQLiteDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                string tablename = reader.GetValue(0).ToString();
                TableNames.Add(tablename);
            }
            reader.Dispose();
            cmd.Dispose();
        }
        /// <summary>
        /// 创建数据库
        /// </summary>
        /// <param name="dbPath">数据库文件绝对路径</param>
        public static void CreateDB(string dbPath)
        {
            // The constructor calls this only when no file exists at the path, so an existing
            // cache is kept.
            SQLiteConnection.CreateFile(dbPath);           
        }
        /// <summary>
        /// SaveMap does not implement IDisposable, so callers must call this directly; any use of
        /// the object afterwards fails on the disposed connection.
        /// </summary>
        public void Dispose()
        {
            cnn.Close();
            cnn.Dispose();

        } 
        #endregion
    }

    public static class StreamUtil
    {
        private const int BufferSize = 8192;

        /// <summary>
        /// Copies in 8192-byte chunks until Read returns 0, starting from the input's current
        /// position without rewinding it.
        /// </summary>
        public static void CopyTo(Stream input, Stream output)
        {
            byte[] buffer = new byte[BufferSize];

            int bytesRead;
            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, bytesRead);
            }
        }

        /// <summary>
        /// The array holds only the bytes from the input's current position to its end.
        /// </summary>
        public static byte[] ReadFully(Stream input)
        {
            MemoryStream ms = new MemoryStream();
            CopyTo(input, ms);
            return ms.ToArray();
        }
    }
}
