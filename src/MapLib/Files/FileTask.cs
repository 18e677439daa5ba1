/*
 * Defines the records that describe a map-tile download task and reads them back from a line-based
 * text file. Task, TaskType, TaskCompleted, TaskSave and TaskDownLoad each write themselves
 * through ToString as one comma-separated line starting with a tag. FileTask.Parse splits the file
 * text into lines, picks a branch by tag and rebuilds the objects by field position, so the order
 * in each ToString must stay in step with its branch. The constructor runs ReadConfig and drops
 * its result; absent or rejected records leave their fields null. TaskDownLoad lines are read by
 * FileLastDownLoadTask instead.
 */
using System;
using System.Collections.Generic;
using System.IO;


using MapLib.Sky.Tools;

namespace MapLib.Files
{
   /// <summary>
   /// Holds the records of one task file after the constructor has read it; any of the four fields
   /// may be null.
   /// </summary>
   public class FileTask
   {
       public FileTask(string fileName)
       {
           ReadConfig(fileName);
       }

       /// <summary>
       /// 任务信息
       /// </summary>
       public Task Taskinfo;
       /// <summary>
       /// 任务类型
       /// </summary>
       public TaskType Tasktype;
       /// <summary>
       /// 已完成任务
       /// </summary>
       public TaskCompleted Taskcompleted;
       /// <summary>
       /// Set from a TaskSave line; stays null until one parses.
       /// </summary>
       public TaskSave Tasksave;

       #region 配置信息
       /// <summary>
       /// 读取任务配置文件
       /// </summary>
       /// <param name="fileName"></param>
       /// <returns></returns>
       public bool ReadConfig(string fileName)
       {
           // Same read path as FileLastDownLoadTask.ReadConfig: false for a missing file or an
           // IOException, otherwise whatever Parse returns.
           StreamReader tempStreamReader = null;

           try
           {
               if (!File.Exists(fileName))
               {
                   return false;
               }

               tempStreamReader = new StreamReader(fileName);

               //收到tdp字符串
               string receiveString = tempStreamReader.ReadToEnd();

               tempStreamReader.Close();
               tempStreamReader = null;

               if (receiveString == null)
               {
                   return false;
               }

               // 发送数据到Parse进行解析
               return Parse(receiveString);

           }
           catch (IOException e)
           {
               // 文件读取失败，直接返回false
               return false;
           }
           finally
           {
               if (tempStreamReader != null)
               {
                   tempStreamReader.Close();
                   tempStreamReader = null;
               }
           }

       }


       /// <summary>
       /// 解析接收到的TDP数据
       /// </summary>
       /// <param name="receiveString">解析的tdp数据</param>
       /// <returns>是否解析到数据</returns>
       public bool Parse(string receiveString)
       {
           // Turns true as soon as any record parses and never turns back, so true means at least
           // one record was read, not that all were.
           bool bResult = false;
           char[] charSeparator = new char[] { '\r', '\n' };
           string[] stringPara = receiveString.Split(charSeparator);
           // Lines are handled in file order; a later line with the same tag replaces the object
           // built from an earlier one.
           foreach (string s in stringPara)
           {

               // Parse errors from a bad number, date or index are swallowed per line, leaving
               // that field as it was before the line.
               try
               {
                   if (s.StartsWith("TaskInfo"))    //TaskInfo
                   {
                       string[] temp = s.Split(',');
                       // Exactly ten fields: tag, savePath, TaskName, StartTime, zoomMin, zoomMax,
                       // bottom, top, left, right. A comma inside the save path or the name
                       // changes the count and rejects the record.
                       if (temp.Length == 10)
                       {


                          
                           // Task's constructor takes top before bottom while the line stores
                           // bottom first, hence temp[7] before temp[6].
                           Taskinfo = new Task( temp[1], temp[2], DateTime.Parse(temp[3]), int.Parse(temp[4]), int.Parse(temp[5]), double.Parse(temp[7]), double.Parse(temp[6]), double.Parse(temp[8]), double.Parse(temp[9]));
                           bResult = true;
                       }
                       else
                       {
                           // A rejected TaskInfo or TaskType line ends Parse with false at once;
                           // records from earlier lines stay set and later lines are never read.
                           Taskinfo = null;
                           return false;
                       }

                   }
                   else if (s.StartsWith("TaskType"))    //TaskType
                   {
                       string[] temp = s.Split(',');
                       // TaskType.ToString ends every name with a comma, so
                       // "TaskType,roadmap,satellite," splits into four entries and the empty last
                       // one matches nothing; a bare "TaskType" has one entry and is rejected.
                       if (temp.Length >1)
                       {
                           List<MapType> types = new List<MapType>();

                           for (int i = 1; i < temp.Length; i++)
                           {

                               // Names are compared case-sensitively with the six MapType names
                               // listed; any other value is dropped without error, so an
                               // all-unknown line still yields a TaskType with an empty list.
                               if (temp[i] == MapType.roadmap.ToString())
                                   types.Add(MapType.roadmap);
                               else if (temp[i] == MapType.satellite.ToString())
                                   types.Add(MapType.satellite);
                               else if (temp[i] == MapType.terrain.ToString())
                                   types.Add(MapType.terrain);
                               else if (temp[i] == MapType.location.ToString())
                                   types.Add(MapType.location);
                               else if (temp[i] == MapType.baidumap.ToString())
                                   types.Add(MapType.baidumap);
                               else if (temp[i] == MapType.baidusatemap.ToString())
                                   types.Add(MapType.baidusatemap);

                               
                           }

                           Tasktype= new TaskType(types);
                           bResult = true;
                       }
                       else
                       {
                           Tasktype = null;
                           return false;
                       }

                   }
                   else if (s.StartsWith("TaskCompleted"))    //TaskCompleted
                   {
                       string[] temp = s.Split(',');
                       // Needs the tag, a time and at least one more entry; TaskCompleted.ToString
                       // always writes a trailing comma, which supplies that entry even for an
                       // empty type list.
                       if (temp.Length >2)
                       {

                           DateTime CompletedTime = DateTime.Parse(temp[1]);
                           List<MapType> types = new List<MapType>();

                           for (int i = 2; i < temp.Length; i++)
                           {

                               if (temp[i] == MapType.roadmap.ToString())
                                   types.Add(MapType.roadmap);
                               else if (temp[i] == MapType.satellite.ToString())
                                   types.Add(MapType.satellite);
                               else if (temp[i] == MapType.terrain.ToString())
                                   types.Add(MapType.terrain);
                               else if (temp[i] == MapType.location.ToString())
                                   types.Add(MapType.location);
                               else if (temp[i] == MapType.baidumap.ToString())
                                   types.Add(MapType.baidumap);
                               else if (temp[i] == MapType.baidusatemap.ToString())
                                   types.Add(MapType.baidusatemap);
                               
                           }

                           Taskcompleted = new TaskCompleted(CompletedTime, types);
                           bResult = true;
                       }
                       else
                       {
                           // Unlike TaskInfo and TaskType, a short TaskCompleted line only clears
                           // the field and parsing goes on; the TaskSave branch behaves the same.
                           Taskcompleted = null;
                       }

                   }
                   else if (s.StartsWith("TaskSave"))    //TaskSave
                   {
                       string[] temp = s.Split(',');
                       // Six fields: tag, SaveTime, map type, zoom, x, y, in the order
                       // TaskSave.ToString writes them.
                       if (temp.Length == 6)
                       {

                           // An unrecognised type name falls back to roadmap instead of rejecting
                           // the line.
                           MapType type = MapType.roadmap;
                           if (temp[2] == MapType.roadmap.ToString())
                               type = MapType.roadmap;
                           else if (temp[2] == MapType.satellite.ToString())
                               type = MapType.satellite;
                           else if (temp[2] == MapType.terrain.ToString())
                               type = MapType.terrain;
                           else if (temp[2] == MapType.location.ToString())
                               type = MapType.location;
                           else if (temp[2] == MapType.baidumap.ToString())
                               type = MapType.baidumap;
                           else if (temp[2] == MapType.baidusatemap.ToString())
                               type = MapType.baidusatemap;
                         
                           Tasksave = new TaskSave(DateTime.Parse(temp[1]), type, int.Parse(temp[3]), int.Parse(temp[4]), int.Parse(temp[5]));
                           bResult = true;
                       }
                       else
                       {
                           Tasksave = null;
                       }




                   }




               }
               catch (Exception exc)
               {
               }

               
              

           }

           // Also false when the text holds no tagged line at all, for example an empty file.
           return bResult;
       }
       #endregion



    }
    /// <summary>
    /// 正在下载的任务相关信息
    /// </summary>
   public class TaskDownLoad
   {

       /// <summary>
       /// Not written by ToString; when FileLastDownLoadTask reads a line back, this holds the
       /// line's tag.
       /// </summary>
       public string TaskName;

       public DateTime StartTime;

       public long Now_Floor_Data_Length;

       public int OneFloor_number;

       public long OneFloor_PictureData;
       public long Stream_Length;

       public int zoom;

       public int x;

       public int y;

       /// <summary>
       /// Tenth field of the saved line; lines written without it load as 0.
       /// </summary>
       public int CompletedNum;


       /// <summary>
       /// 正在下载的任务相关信息
       /// </summary>
       /// <param name="TaskName">任务名称</param>
       /// <param name="StartTime">任务开始时间</param>
       /// <param name="x">地图瓦片横坐标</param>
       /// <param name="y">地图瓦片纵坐标</param>
       /// <param name="zoom">地图瓦片级别</param>
       /// <param name="OneFloor_PictureData">当前级别下待下载的瓦片</param>
       /// <param name="Stream_Length">当前级别下待下载的数据流大小</param>
       /// <param name="OneFloor_number">当前级别下得到的瓦片</param>
       /// <param name="Now_Floor_Data_Length">当前级别下得到的数据流</param>
       public TaskDownLoad(string TaskName, DateTime StartTime, int x, int y, int zoom, long OneFloor_PictureData, long Stream_Length,
           int OneFloor_number, long Now_Floor_Data_Length,int CompletedNum)
       {
           this.TaskName = TaskName;
           this.StartTime = StartTime;
           this.x = x;
           this.y = y;
           this.zoom = zoom;
           this.OneFloor_PictureData = OneFloor_PictureData;
           this.Stream_Length = Stream_Length;
           this.OneFloor_number = OneFloor_number;
           this.Now_Floor_Data_Length = Now_Floor_Data_Length;
           this.CompletedNum=CompletedNum;

       }
       /// <summary>
       /// Leaves every field at its default (null name, zero numbers); FileLastDownLoadTask uses it
       /// as the value when nothing was loaded.
       /// </summary>
       public TaskDownLoad() 
       {
       }

       public override string ToString()
       {
           // Writes DateTime.Now rather than StartTime, so a reloaded StartTime is the moment of
           // saving. The order after it is the one FileLastDownLoadTask.Parse reads by position:
           // Now_Floor_Data_Length, OneFloor_number, OneFloor_PictureData, Stream_Length, zoom, x,
           // y, CompletedNum.
           return "TaskLastDownLoadSave," + DateTime.Now.ToString() + "," +
               Now_Floor_Data_Length + "," +
               OneFloor_number + "," +
               OneFloor_PictureData + "," +
               Stream_Length + "," +
               zoom + "," +
               x + "," + y + ","+CompletedNum+"\r\n";
       }
   }


   /// <summary>
   /// 任务
   /// </summary>
   public class Task
   {
       /// <summary>
       ///任务名称
       /// </summary>
       public string TaskName;
       /// <summary>
       ///文件保存位置
       /// </summary>
       public string savePath;
       /// <summary>
       ///任务开始时间
       /// </summary>
       public DateTime StartTime;


       /// <summary>
       /// 左
       /// </summary>
       public double left;

       /// <summary>
       /// 右
       /// </summary>
       public double right;

       /// <summary>
       /// 上
       /// </summary>
       public double top;
       /// <summary>
       /// 下
       /// </summary>
       public double bottom;
       /// <summary>
       /// 最小级别
       /// </summary>
       public int zoomMin;
       /// <summary>
       /// 最大级别
       /// </summary>
       public int zoomMax;

       /// <summary>
       /// 任务
       /// </summary>
       /// <param name="savePath">文件保存位置</param>
       /// <param name="TaskName">任务名称</param>
       /// <param name="StartTime">地图保存开始时间</param>
       /// <param name="zoomMin">最小级别</param>
       /// <param name="zoomMax">最大级别</param>
       /// <param name="top">顶部地理坐标</param>
       /// <param name="bottom">底部地理坐标</param>
       /// <param name="left">左部地理坐标</param>
       /// <param name="right">右部地理坐标</param>
       public Task(string savePath,string TaskName, DateTime StartTime, int zoomMin, int zoomMax, double top, double bottom, double left, double right)
       {
           this.savePath = savePath;
           this.TaskName = TaskName;
           this.StartTime = StartTime;
           this.zoomMax = zoomMax;
           this.zoomMin = zoomMin;
           this.top = top;
           this.bottom = bottom;
           this.left = left;
           this.right = right;
       }
       public override string ToString()
       {
           // Values are written with the current culture and Parse reads them with it; the line
           // stays at ten fields only while no value's text contains a comma.
           return  "TaskInfo," + savePath + "," + TaskName + "," + StartTime.ToString() + "," + zoomMin.ToString() + "," + zoomMax.ToString() + "," + bottom.ToString() + "," +
               top.ToString() + "," + left.ToString() + "," + right.ToString() + "\r\n";
       }
   }

   /// <summary>
   /// 地图类型
   /// </summary>
   public class TaskType
   {
       public List<MapType> mapTypes;
       public TaskType(List<MapType> mapTypes)
       {
           this.mapTypes = mapTypes;
       }

       public override string ToString()
       {
           // Every type name, the last included, is followed by a comma before the line break;
           // Parse depends on ignoring the resulting empty entry.
           string str = "TaskType" + ",";
           foreach (var item in mapTypes)
           {
               str += item.ToString()+",";
           }
           str += "\r\n";
           return str;
       }
   }

   /// <summary>
   /// 已完成
   /// </summary>
   public class TaskCompleted
   {
       /// <summary>
       /// 完成时间
       /// </summary>
       public DateTime CompletedTime;
       /// <summary>
       /// 地图类型
       /// </summary>
       public List<MapType> mapTypes;
       public TaskCompleted(DateTime CompletedTime, List<MapType> mapTypes)
       {
           this.CompletedTime = CompletedTime;
           this.mapTypes = mapTypes;
       }

       public override string ToString()
        {
            // Unlike the other records this line ends without "\r\n", so the break before the next
            // record has to come from whoever writes the file.
            string str = "TaskCompleted" + ",";
            str += CompletedTime.ToString() + ",";
            foreach (var item in mapTypes)
            {
                str += item.ToString() + ","; ;
            }
            return str;
        }
   }


   /// <summary>
   /// 任务保存
   /// </summary>
   public class TaskSave
   {
       /// <summary>
       /// 保存时间
       /// </summary>
       public DateTime SaveTime;
       /// <summary>
       /// 地图类型
       /// </summary>
       public MapType mapType;
       /// <summary>
       /// 地图级别
       /// </summary>
       public int zoom;

       public int x;

       public int y;
       public TaskSave(DateTime SaveTime, MapType mapType,int zoom,int x,int y)
       {
           this.SaveTime = SaveTime;
           this.mapType = mapType;
           this.zoom = zoom;
           this.x = x;
           this.y = y;
       }

       public override string ToString()
       {
           // Tag, SaveTime, map type, zoom, x, y: the six-field order FileTask.Parse expects.
           return "TaskSave" + ","+SaveTime.ToString()+","+ mapType.ToString()+","+zoom+","+x+","+y+"\r\n";
       }
   }
}
