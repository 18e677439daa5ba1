/*
 * Keeps a list of control points, each with known plane coordinates and source latitude, longitude
 * and height, through the library methods of the base class. The points can be saved to and loaded
 * from comma-separated text files, measured for their extent, drawn on a map and picked by a
 * screen tap. The same data, together with the coordinate system computed by the base class, can
 * be written out as one delimited parameter string or as an HTML report. Every method reads the
 * list by index, with GetAt filling a data object that the caller supplies. ReadCotFile and
 * initConfig empty the list before anything else happens.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Drawing;
using Norrarix.Common;

/// <summary>
/// Gets its point storage and coordinate-system calculation from CCoordinateCalculate. Every method
/// here reaches the points only through ControlCoordinateLibrary_GetSize, GetAt, Add and RemoveAll,
/// and reaches the computed system through GetCalculateCoordinateSystem. Each loop calls GetSize
/// again on every pass instead of caching the count.
/// </summary>
public class ControlPointManage : CCoordinateCalculate
{
    /// <summary>
    /// Gives a later round of ControlCoordinateLibrary_Add calls, or a file read, an empty list to
    /// start from.
    /// </summary>
    public void initConfig()
    {
        ControlCoordinateLibrary_RemoveAll();
    }

    //保存cot文件(成果点坐标库)
    public bool SaveCotFile(string strFileName)
    {
        // 删除原文件
        if (File.Exists(strFileName))
        {
            // The old file is deleted before the size check below. Saving an empty list therefore
            // removes the existing file, writes nothing and returns false, so the caller can't
            // tell this case apart from "nothing to save" by looking at the disk.
            File.Delete(strFileName);
        }

        // A size of zero is the only case that returns false. Errors while creating or writing the
        // file are not caught here and reach the caller as exceptions.
        if (ControlCoordinateLibrary_GetSize() <= 0)
            return false;

        // 点库记录保存
        FileStream fs = new FileStream(strFileName, FileMode.Create);
        // FileMode.Create truncates or creates the file. GB2312 is the same encoding ReadCotFile
        // passes to File.ReadAllLines, so point names outside ASCII survive a save and reload.
        StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
        // One data object is reused for every point. GetAt overwrites its fields on each pass, so
        // nothing from an earlier point may be kept after the next GetAt.
        ControlCoordinateLibraryData data = new ControlCoordinateLibraryData();
        // Uses a fixed degree-minute-second formatter that ignores the user's display setting.
        // Saved angles therefore always have the text form that ReadCotFile parses back with an
        // identically built formatter.
        AngleFormatType angleFormatType = new AngleFormatType(eAngleFormatType.FORMAT_ANGLE_DU_FENMIAO);
        string strLine = "";
        // Writes one line per point, in list order.
        for (int i = 0; i < ControlCoordinateLibrary_GetSize(); i++)
        {
            // Fills data with the point at index i. Every field written below comes from this
            // call.
            ControlCoordinateLibrary_GetAt(i, data);
            // Writes twelve fields in this order: name, known x, y and h, source B and L, source
            // H, plane and height residuals, plane and height use flags as Y/N, and source type.
            // The indices in ReadCotFile follow this same order, so the two methods must change
            // together. With source type 0, B and L go through the DMS formatter with BLMODE_NONE
            // and six decimals. Any other type writes them as plain numbers with four decimals, so
            // a value of 3512345.67891 becomes "3512345.6789". strSourceName is not written. The
            // reader rebuilds it from the name field.
            strLine =
                StringFunction.format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11}\r\n",
                                data.strKnownName,
                                data.dKnownx,
                                data.dKnowny,
                                data.dKnownh,
                                data.nSourceType == 0 ? angleFormatType.toString(data.dSourceB, eBlMode.BLMODE_NONE, 6) : StringFunction.valueOf(data.dSourceB, 4),
                                 data.nSourceType == 0 ? angleFormatType.toString(data.dSourceL, eBlMode.BLMODE_NONE, 6) : StringFunction.valueOf(data.dSourceL, 4),
                                 data.dSourceH,
                                 data.dResidualPlane,
                                 data.dResidualHeight,
                                 data.bUsePlane ? "Y" : "N",
                                 data.bUseHeight ? "Y" : "N",
                                 data.nSourceType
                                                   );
            // The format string already ends each line with \r\n, so Write is used rather than
            // WriteLine, which would add a blank line.
            sw.Write(strLine);
        }


        // 关闭文件
        sw.Close();
        // The writer is closed before the stream so that its buffered text is flushed into fs
        // first.
        fs.Close();

        // Reached only when the list had at least one point, which the loop has written.
        return true;
    }


    //设备点坐标库文件
    public bool ReadCotFile(string strFileName)
    {
        // 先清空设备点坐标库
        ControlCoordinateLibrary_RemoveAll();

        // Stays null only if the read throws, and that path returns before lines is used.
        string[] lines = null;
        // Only the file read is guarded. Parsing below never throws out of this method for a short
        // line, because such lines are skipped.
        try
        {
            // Reads the whole file into memory as GB2312, matching SaveCotFile. The list has
            // already been cleared, so a failed read returns false and leaves the list empty
            // rather than unchanged.
            lines = File.ReadAllLines(strFileName, Encoding.GetEncoding("GB2312"));

        }
        catch (System.IO.IOException)
        {
            // FileNotFoundException and DirectoryNotFoundException derive from IOException, so a
            // missing path ends here with false. Other exceptions, such as
            // UnauthorizedAccessException, are not caught and reach the caller.
            return false;
        }

        // Built the same way as in SaveCotFile, so the DMS text written there converts back with
        // toValue.
        AngleFormatType angleFormatType = new AngleFormatType(eAngleFormatType.FORMAT_ANGLE_DU_FENMIAO);
        // One parser serves every line. Each split replaces the fields of the previous line, so
        // the getValue calls below always refer to the current line.
        CParseString parse = new CParseString();
        // Lines are processed in file order. Accepted points are added in that order, and it
        // becomes their list index.
        foreach (string strLine in lines)
        {
            // If a line contains even one full-width comma, the whole line is split on full-width
            // commas only. A line with both kinds is split just at its full-width ones, and its
            // ASCII commas stay inside the fields.
            if (strLine.IndexOf("，") >= 0)
            {
                // split returns the number of fields. Any line with fewer than 11, including an
                // empty line, is skipped without any error.
                if (parse.split(strLine, '，') < 11)
                {
                    // A rejected line changes nothing in the list, and reading carries on with the
                    // next line.
                    continue;
                }
            }
            else
            {
                // Same count rule as the full-width branch, applied to lines split on ASCII
                // commas.
                if (parse.split(strLine, ',') < 11)
                {
                    // Skips short ASCII-comma lines the same way as the full-width branch.
                    continue;
                }
            }

            // A new object for each accepted line, so each Add call receives its own instance, not
            // one shared object.
            ControlCoordinateLibraryData data = new ControlCoordinateLibraryData();

            // The file has a single name column, so the source name and the known name both come
            // from field 0.
            data.strSourceName = parse.getValueString(0);
            // Field 0 is also the label onDraw draws and the name column the HTML report prints.
            data.strKnownName = parse.getValueString(0);
            // Fields 1 to 3 are the known plane coordinates. getRange, onDraw and selectEntity
            // treat x as north and y as east.
            data.dKnownx = parse.getValueDouble(1);
            data.dKnowny = parse.getValueDouble(2);
            data.dKnownh = parse.getValueDouble(3);
            // Field 11, the source type, decides how B and L are read, just as SaveCotFile decided
            // how to write them. Type 0 means DMS text converted by the formatter. Any other value
            // means plain decimal numbers.
            if (parse.getValueInt(11) == 0)
            {
                // The text is converted through the same DMS formatter that SaveCotFile used to
                // write it.
                data.dSourceB = angleFormatType.toValue(parse.getValueString(4));
                data.dSourceL = angleFormatType.toValue(parse.getValueString(5));
            }
            else
            {
                // For non-zero source types, B and L are stored as written, with no angle
                // conversion.
                data.dSourceB = parse.getValueDouble(4);
                data.dSourceL = parse.getValueDouble(5);
            }
            // Fields 6 to 8 are read as plain numbers for every source type.
            data.dSourceH = parse.getValueDouble(6);
            data.dResidualPlane = parse.getValueDouble(7);
            data.dResidualHeight = parse.getValueDouble(8);
            // Only an exact uppercase "Y" turns the flag on. "y", "Yes" or an empty field all read
            // as false.
            data.bUsePlane = parse.getValueString(9).Equals("Y");
            data.bUseHeight = parse.getValueString(10).Equals("Y");
            // Stored so that a later SaveCotFile and the HTML report pick the same number or angle
            // format for B and L.
            data.nSourceType = parse.getValueInt(11);
            // Drops points whose source B and L are both effectively zero. With B = 0 and L =
            // 0.00005 the sum is 0.00005, so the point is skipped. With B = 0.0002 the point is
            // kept.
            if (Math.Abs(data.dSourceB) + Math.Abs(data.dSourceL) >= 0.0001)
            {
                // Added only after every field is set, so the list never holds a partly filled
                // record from this reader.
                ControlCoordinateLibrary_Add(data);
            }
        }
        // Returns true whenever the file could be read, even if every line was rejected and the
        // list is still empty.
        return true;
    }

    //保存loc文件(成果点坐标库)
    public bool SaveLocFile(string strFileName)
    {
        return true;
    }


    //设备点坐标库文件
    public bool ReadLocFile(string strFileName)
    {

        return true;
    }

    //设备点坐标库文件
    public bool ReadFouFile(string strFileName)
    {
        // 先清空设备点坐标库
        ControlCoordinateLibrary_RemoveAll();

        return true;
    }

    public bool ReadTFouFile(string strFileName)
    {

        // 先清空设备点坐标库
        ControlCoordinateLibrary_RemoveAll();

        return true;
    }


    //获取当前范围 一定要初始化坐标系
    public bool getRange(out double dMinN, out double dMinE, out double dMaxN, out double dMaxE)
    {
        // Both pairs are set to zero first, so callers get zeros, together with a false result,
        // when the list is empty.
        dMinN = dMaxN = 0;
        dMinE = dMaxE = 0;
        // False until the first point has been read. That first point seeds both the minimum and
        // the maximum, so zero never leaks into the extent.
        bool bInit = false;
        // A reused object, filled again by GetAt on each pass.
        ControlCoordinateLibraryData data = new ControlCoordinateLibraryData();
        // 更新显示范围
        for (int i = 0; i < ControlCoordinateLibrary_GetSize(); i++)
        {
            // 得到这个实体的信息
            ControlCoordinateLibrary_GetAt(i, data);
            // Without this seeding, a list lying entirely at positive coordinates would keep its
            // minimum stuck at the initial zero.
            if (!bInit)
            {
                // Known x is the north axis and known y the east axis of the extent.
                dMinN = dMaxN = data.dKnownx;
                dMinE = dMaxE = data.dKnowny;
            }
            else
            {
                // Widens the box point by point. Points at (10, 20), (5, 30) and (8, 25) give
                // north 5 to 10 and east 20 to 30.
                dMinN = Math.Min(dMinN, data.dKnownx);
                dMaxN = Math.Max(dMaxN, data.dKnownx);
                dMinE = Math.Min(dMinE, data.dKnowny);
                dMaxE = Math.Max(dMaxE, data.dKnowny);
            }
            // Set after the first point and left true from then on.
            bInit = true;
        }

        // True exactly when at least one point exists. A single point gives a box of zero size,
        // with min equal to max.
        return bInit;
    }

    /// <summary>
    /// Draws each point at its screen position as a blue dot with its name above it, in list order,
    /// so later points paint over earlier ones where they overlap.
    /// </summary>
    public void onDraw(Graphics canvas, ScreenMapConvert mapConvert, double[] dSurveyRect)
    {
        // One object reused for every point drawn.
        ControlCoordinateLibraryData data = new ControlCoordinateLibraryData();
        for (int i = 0; i < ControlCoordinateLibrary_GetSize(); i++)
        {
            ControlCoordinateLibrary_GetAt(i, data);

            // 屏幕坐标
            float x = 0, y = 0;
            // Converts the known north/east pair to pixel coordinates through the caller's map
            // transform.
            mapConvert.SurveyToScreen(data.dKnownx, data.dKnowny, out x, out y);

            // 绘制圆环
            canvas.FillEllipse(new SolidBrush(Color.Blue),
                            x - 1,
                            y - 1,
                            2, 2
                            );

            // Hold the measured width and height of the label in canvas units.
            float w = 0, h = 0;
            // 绘制ID号

            string strID = data.strKnownName;
            // Every label uses the same application font, so labels have the same height.
            Font fontID = GeoFont.AppAssistFont;
            // The measured size is used to centre the label horizontally on the dot and place its
            // bottom edge at the dot's centre. A label 30 wide and 12 high at screen point (100,
            // 200) starts at (85, 188).
            w = canvas.MeasureString(strID, fontID).Width;

            h = canvas.MeasureString(strID, fontID).Height;
            // Draws the name in blue, the same colour as the dot, at the offset worked out from
            // the measured size.
            canvas.DrawString(strID, fontID, Brushes.Blue, new PointF(x - w / 2, y - h));
        }
    }

    //碰撞测试
    public ControlCoordinateLibraryData selectEntity(float fX, float fY, ScreenMapConvert screenMapConvert)
    {
        // A null map transform means no hit, not an exception.
        if (screenMapConvert == null)
            return null;

        // Half the width of the pick square in pixels. A tap at (100, 50) searches the pixel
        // square from (92, 42), 16 wide and 16 high.
        float fRadius = 8; //设置像素宽度

        // Converts the pixel square to survey coordinates. The call below reads the result as [min
        // north, min east, max north, max east].
        double[] dRect = screenMapConvert.ScreenToSurvey(new RectangleF(fX - fRadius, fY - fRadius, fRadius * 2, fRadius * 2));

        // Hands the survey extent to the coordinate overload, which returns the first point inside
        // it.
        return selectEntity(dRect[0], dRect[2], dRect[1], dRect[3]);
    }


    /// <summary>
    /// Scans the list in order and returns the first point inside the box. When points overlap, the
    /// later ones can never be picked. Returns null if none fall inside.
    /// </summary>
    public ControlCoordinateLibraryData selectEntity(double dMinN, double dMaxN, double dMinE, double dMaxE)
    {
        // Created for each call, so every hit returns an object that earlier calls did not return.
        ControlCoordinateLibraryData data = new ControlCoordinateLibraryData();
        // A linear scan, so the time grows with the number of points in the list.
        for (int i = 0; i < ControlCoordinateLibrary_GetSize(); i++)
        {
            // 得到这个实体的信息
            ControlCoordinateLibrary_GetAt(i, data);

            // Every test uses strict comparisons, so a point lying exactly on an edge of the box
            // counts as inside.
            if (data.dKnownx < dMinN)
                continue;
            if (data.dKnownx > dMaxN)
                continue;
            if (data.dKnowny < dMinE)
                continue;
            if (data.dKnowny > dMaxE)
                continue;

            // The returned object holds the values GetAt put there for this index.
            return data;
        }

        // Also the result when the list is empty or the box is inverted, with a minimum greater
        // than its maximum.
        return null;
    }

    /// <summary>
    /// Builds a single line that starts with "GEOCOORDSYSTEM;" and the given name. Then come twelve
    /// sections, each starting with ";", whose fields are joined by "|". Optional sections that are
    /// switched off still write their ";", so every section keeps a fixed position. With only the
    /// ellipsoid and projection set, the result is "GEOCOORDSYSTEM;Name;ellipsoid;projection"
    /// followed by nine empty ";" slots.
    /// </summary>
    public string getEncodeString(string strName)
    {
        // Each section is formatted into str and then appended to sb.
        string str = "";
        StringBuilder sb = new StringBuilder();

        //坐标系名称
        str = StringFunction.format("GEOCOORDSYSTEM;{0}", strName);
        // The name is written as given. A ";" or "|" inside it would end up in the output
        // unchanged.
        sb.Append(str);

        // 计算坐标系
        CoordinateSystem_Parameter pCoordSystemNew = GetCalculateCoordinateSystem();

        //椭球参数
        CoordinateSystem_EllipsoidParameter pEllipsoidPar = pCoordSystemNew.EllipsoidPar;
        // The ellipsoid section is always present, as name|a|f, with a at 8 decimals and f at 10.
        str = StringFunction.format(";{0}|{1}|{2}",
                            pEllipsoidPar.strName,
                          StringFunction.valueOf(pEllipsoidPar.da, 8),
                        StringFunction.valueOf(pEllipsoidPar.df, 10)

               );
        // The ellipsoid section follows the name directly, and the projection comes next.
        sb.Append(str);

        // 地图投影
        CoordinateSystem_ProjectParameter pProjectPar = pCoordSystemNew.ProjectPar;

        // The projection section is always present, with eleven fields. The type is written as its
        // integer value, followed by central meridian, false northing and easting, scale,
        // projection height, reference latitude, both parallels, azimuth and grid angle, each at
        // the number of decimals shown.
        str = StringFunction.format(";{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}|{9}|{10}",
                                  pProjectPar.nType,
                                  StringFunction.valueOf(pProjectPar.dCentralMeridian, 10),
                                  StringFunction.valueOf(pProjectPar.dTx, 6),
                                  StringFunction.valueOf(pProjectPar.dTy, 6),
                                  StringFunction.valueOf(pProjectPar.dTK, 10),
                                  StringFunction.valueOf(pProjectPar.dProjectionHeight, 6),
                                  StringFunction.valueOf(pProjectPar.dReferenceLatitude, 9),
                                  StringFunction.valueOf(pProjectPar.dParallel1, 10),
                                  StringFunction.valueOf(pProjectPar.dParallel2, 10),
                                  StringFunction.valueOf(pProjectPar.dAzimuth, 10),
                                  StringFunction.valueOf(pProjectPar.dGridAngle, 10)
                                  );

        // The projection is the last section written for every system. From here on, a section
        // that is switched off shrinks to an empty slot.
        sb.Append(str);

        // 7参数
        CoordinateSystem_SevenParameter pSevenPar = pCoordSystemNew.SevenPar;
        // Seven-parameter section, eleven fields: mode, three shifts, three rotations and scale,
        // then a three-value origin. Rotations and scale keep 18 decimals because they are tiny
        // numbers.
        if (pSevenPar.bUse)
        {
            // The fields are written whenever the section is on, whatever the mode, even where the
            // HTML report shows fewer rows.
            str = StringFunction.format(";{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}|{9}|{10}",
                        pSevenPar.nMode,
                        StringFunction.valueOf(pSevenPar.ddX, 10),
                        StringFunction.valueOf(pSevenPar.ddY, 10),
                        StringFunction.valueOf(pSevenPar.ddZ, 10),
                        StringFunction.valueOf(pSevenPar.dRX, 18),
                        StringFunction.valueOf(pSevenPar.dRY, 18),
                        StringFunction.valueOf(pSevenPar.dRZ, 18),
                        StringFunction.valueOf(pSevenPar.dK, 18),
                        StringFunction.valueOf(pSevenPar.dX0, 10),
                        StringFunction.valueOf(pSevenPar.dY0, 10),
                        StringFunction.valueOf(pSevenPar.dZ0, 10)
                         );
        }
        else
        {
            // Empty slot. Writing ";" keeps the sections that follow at their fixed positions.
            str = ";";
        }
        // The same append ends every optional section, whether it is filled or empty.
        sb.Append(str);

        //四参数
        CoordinateSystem_FourParameter pFourPar = pCoordSystemNew.FourPar;
        // Four-parameter section, six fields: north and east shift, rotation, scale, and the
        // origin north and east.
        if (pFourPar.bUse)
        {
            str = StringFunction.format(";{0}|{1}|{2}|{3}|{4}|{5}",
                                StringFunction.valueOf(pFourPar.dCx, 6),
                              StringFunction.valueOf(pFourPar.dCy, 6),
                              StringFunction.valueOf(pFourPar.dCa, 12),
                            StringFunction.valueOf(pFourPar.dCk, 18),
                        StringFunction.valueOf(pFourPar.dOrgx, 6),
                     StringFunction.valueOf(pFourPar.dOrgy, 6)
                    );
        }
        else
        {
            // Empty slot for a four-parameter section that is switched off.
            str = ";";
        }
        // Keeps the fixed section position whether or not the four parameters are on.
        sb.Append(str);


        // 高程拟合
        CoordinateSystem_HeightFittingParameter pHeightFittingPar = pCoordSystemNew.HeightFittingPar;
        // Height-fitting section, eight fields: coefficients a0 to a5, then the origin x0 and y0.
        if (pHeightFittingPar.bUse)
        {
            str = StringFunction.format(";{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}",
                            StringFunction.valueOf(pHeightFittingPar.a0, 8),
                            StringFunction.valueOf(pHeightFittingPar.a1, 10),
                            StringFunction.valueOf(pHeightFittingPar.a2, 10),
                            StringFunction.valueOf(pHeightFittingPar.a3, 15),
                            StringFunction.valueOf(pHeightFittingPar.a4, 15),
                            StringFunction.valueOf(pHeightFittingPar.a5, 15),
                            StringFunction.valueOf(pHeightFittingPar.x0, 6),
                            StringFunction.valueOf(pHeightFittingPar.y0, 6)
                    );
        }
        else
        {
            // Empty slot for height fitting that is switched off.
            str = ";";
        }
        // Appended in either case, so the sections after it don't shift.
        sb.Append(str);

        // 通用转换参数
        CoordinateSystem_VerticalBalancingParameter pVerPar = pCoordSystemNew.VerPar;
        // Vertical-balancing section, five fields: height shift, north and east slope, and the
        // origin north and east, all at 6 decimals.
        if (pVerPar.bUse)
        {
            str = StringFunction.format(";{0}|{1}|{2}|{3}|{4}",
                                StringFunction.valueOf(pVerPar.ddH, 6),
                                StringFunction.valueOf(pVerPar.dNorthSlope, 6),
                                StringFunction.valueOf(pVerPar.dEastSlope, 6),
                                 StringFunction.valueOf(pVerPar.dOrgx, 6),
                                 StringFunction.valueOf(pVerPar.dOrgy, 6)
                       );
        }
        else
        {
            // Empty slot for vertical balancing that is switched off.
            str = ";";
        }
        // The next section, geoid, always starts after this append.
        sb.Append(str);

        //分带高程异常
        CoordinateSystem_GeoidPar pGeoidPar = pCoordSystemNew.GeoidPar;
        // Geoid section: the mode number and the file name, written as stored with no formatting.
        if (pGeoidPar.bUse)
        {
            str = StringFunction.format(";{0}|{1}", pGeoidPar.nGeoidMode, pGeoidPar.szGeoidFile);
        }
        else
        {
            // Empty slot when no geoid is used.
            str = ";";
        }
        // Keeps the geoid slot in place for the correction section that follows.
        sb.Append(str);

        // 水平纠正参数
        CoordinateSystem_CorrectParameter pCorrectPar = pCoordSystemNew.CorrectPar;
        // Horizontal correction section: three shifts, each at 6 decimals.
        if (pCorrectPar.bUse)
        {
            str = StringFunction.format(";{0}|{1}|{2}",
                       StringFunction.valueOf(pCorrectPar.ddx, 6),
                        StringFunction.valueOf(pCorrectPar.ddy, 6),
                        StringFunction.valueOf(pCorrectPar.ddh,6)


                );
        }
        else
        {
            // Empty slot for a correction that is switched off.
            str = ";";
        }
        // Appends the correction section or its empty slot.
        sb.Append(str);
        // ITRF参数
        CoordinateSystem_ITRFParameter pITRFPar = pCoordSystemNew.ITRFPar;
        // ITRF section: type, source epoch, velocity-input flag written as 1 or 0, then three
        // velocity components.
        if (pITRFPar.bUse)
        {
            str = StringFunction.format(";{0}|{1}|{2}|{3}|{4}|{5}", pITRFPar.nType,
                                  StringFunction.valueOf(pITRFPar.dSrcEph, 6),
                                  pITRFPar.bInputVelocity ? 1 : 0,
                                  StringFunction.valueOf(pITRFPar.dVelocityX, 6),
                                  StringFunction.valueOf(pITRFPar.dVelocityY, 6),
                                   StringFunction.valueOf(pITRFPar.dVelocityZ, 6)

                );
        }
        else
        {
            // Empty slot when ITRF is switched off.
            str = ";";
        }
        // The ITRF section is the last optional parameter group before the fixed positioning slot.
        sb.Append(str);

        // 定位参数
        str = ";";
        // The positioning section is always an empty slot. It only keeps the grid section in its
        // position.
        sb.Append(str);

        //格网参数
        CoordinateSystem_GridPar pGridPar = pCoordSystemNew.GridPar;
        // Grid section: just the grid file name.
        if (pGridPar.bUse)
        {
            str = StringFunction.format(";{0}", pGridPar.szGridFile);
        }
        else
        {
            // Empty slot when no grid is used.
            str = ";";
        }
        // The grid section is always the last section in the string.
        sb.Append(str);

        // With every optional section switched off, the string still ends in nine empty ";" slots
        // after the projection.
        return sb.ToString();
    }

    /// <summary>
    /// Looks up localised text by key. Every heading and label in the HTML report goes through
    /// this.
    /// </summary>
    private string getString(string strKey)
    {
        // Delegates to the static LanguageManage lookup and returns its result as is.
        return LanguageManage.getString(strKey);
    }


    /// <summary>
    /// Writes a UTF-8 HTML report in this order: project information, the control-point table with
    /// residuals outside the limits shown in red, then the computed coordinate system with one
    /// table group for each parameter set that is switched on. Each group header uses a rowspan
    /// equal to the number of rows written for that group, so the counts below must change whenever
    /// rows are added or removed.
    /// </summary>
    public void exportReportHtml(string strFileName)
    {
        // The limits are read once. A used point whose absolute plane or height residual is
        // greater than these values gets a red residual cell.
        double dLimitH = ConfigConvertParam.getInstance().dLimitH;
        double dLimitV = ConfigConvertParam.getInstance().dLimitV;
        // FileMode.Create overwrites an existing report. Nothing here is wrapped in try/finally,
        // so an exception part-way through leaves the stream open.
        FileStream fs = new FileStream(strFileName, FileMode.Create);
        // UTF-8 to match the meta charset written in the head.
        StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("UTF-8"));
        string strProjectName;
        // The head defines STYLE4 (red) for flagged values and STYLE5 and STYLE_CAPTION (blue) for
        // the headings used further down.
        sw.Write("<head>\r\n");
        sw.Write("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />\r\n");
        sw.Write("<title>");
        sw.Write(getString("string_transform_parameter_report"));
        sw.Write("</title>\r\n");
        sw.Write("<style type=\"text/css\">\r\n");
        sw.Write("<!--\r\n");
        sw.Write(".STYLE4 {color: #FF0000}\r\n");
        sw.Write(".STYLE5 {color: #225AD9}\r\n");
        sw.Write(".STYLE_CAPTION {font-size:18;color:#225AD9;}\r\n");
        sw.Write("-->\r\n");
        sw.Write("</style>\r\n");
        sw.Write("</head>\r\n\r\n");

        sw.Write("<body>\r\n");
        // The page title and this top heading use the same localised key, so they always match.
        sw.Write("<h1 align=\"center\" class=\"STYLE5\">");
        sw.Write(getString("string_transform_parameter_report"));
        sw.Write("</h1>\r\n");
        sw.Write("<br />\r\n");


        // 项目信息
        sw.Write("<h2 class=\"STYLE_CAPTION\">");
        sw.Write(getString("string_menu_project_info_basic"));
        sw.Write("</h2>\r\n");
        // Project table: one label/value row each for name, operator and creation time.
        sw.Write("<table border=\"1\" cellspacing=\"0\" cellpadding=\"4\">\r\n");

        // 项目名称
        sw.Write("<tr>\r\n");
        sw.Write("<th >");
        sw.Write(getString("edit_text_project_name"));
        sw.Write("</th>\r\n");
        // Formatting through "{0}" turns the project name into a string.
        strProjectName = StringFunction.format("{0}", ProjectManage.GetInstance().getProjectName());
        sw.Write("<td>");
        sw.Write(strProjectName);
        sw.Write("</td>\r\n");
        sw.Write("</tr>\r\n");

        // 操作员
        string strOperator = ProjectManage.GetInstance().getOperator();
        sw.Write("<tr>\r\n");
        sw.Write("<th >");
        sw.Write(getString("edit_text_operator"));
        sw.Write("</th>\r\n");
        sw.Write("<td>");
        sw.Write(strOperator);
        sw.Write("</td>\r\n");
        sw.Write("</tr>\r\n");

        // 建立日期
        sw.Write("<tr>\r\n");
        sw.Write("<th >");
        sw.Write(getString("edit_text_create_time"));
        sw.Write("</th>\r\n");
        sw.Write("<td>");
        // The creation time is written exactly as ProjectManage returns it, without reformatting.
        sw.Write(ProjectManage.GetInstance().getCreateTime());
        sw.Write("</td>\r\n");
        sw.Write("</tr>\r\n");
        sw.Write("</table>\r\n");
        sw.Write("<br /><br />\r\n");

        //已知点
        sw.Write("<h2 class=\"STYLE_CAPTION\">");
        // Heading for the control-point list. Its header row has twelve columns, in the order the
        // data cells are written below.
        sw.Write(getString("string_control_point_list"));
        sw.Write("</h2>\r\n");
        sw.Write("<table border=\"1\" cellspacing=\"0\" cellpadding=\"4\">\r\n");
        sw.Write("<table border=\"1\" WIDTH=\"100%%\" cellspacing=\"0\">\r\n");
        sw.Write("<th >");
        sw.Write(getString("string_serial"));
        sw.Write("</th>\r\n");
        sw.Write("<th>");
        sw.Write(getString("string_point_name"));
        sw.Write("</th>\r\n");
        sw.Write("<th>");
        sw.Write(getString("string_north"));
        sw.Write("</th>\r\n");
        sw.Write("<th>");
        sw.Write(getString("string_east"));
        sw.Write("</th>\r\n");
        sw.Write("<th>");
        sw.Write(getString("string_height"));
        sw.Write("</th>\r\n");
        sw.Write("<th>");
        sw.Write(getString("string_latitude"));
        sw.Write("</th>\r\n");
        sw.Write("<th>");
        sw.Write(getString("string_longitude"));
        sw.Write("</th>\r\n");
        sw.Write("<th>");
        sw.Write(getString("string_altitude"));
        sw.Write("</th>\r\n");
        sw.Write("<th>");
        sw.Write(getString("string_residual_plane"));
        sw.Write("</th>\r\n");
        sw.Write("<th>");
        sw.Write(getString("string_residual_height"));
        sw.Write("</th>\r\n");
        sw.Write("<th>");
        sw.Write(getString("string_use_plane"));
        sw.Write("</th>\r\n");
        sw.Write("<th>");
        sw.Write(getString("string_use_height"));
        sw.Write("</th>\r\n");
        sw.Write("</tr>\r\n");
        // The angle formatter comes from the system settings, so the report follows the user's
        // chosen angle display, unlike the fixed DMS text in cot files.
        AngleFormatType angle = ConfigSystem.getInstance().getAngleFormatType();
        string strResidual = "";
        // A reused object, filled by GetAt for each table row.
        ControlCoordinateLibraryData data = new ControlCoordinateLibraryData();
        for (int i = 0; i < ControlCoordinateLibrary_GetSize(); i++)
        {
            ControlCoordinateLibrary_GetAt(i, data);

            sw.Write("<td >");
            // The serial number starts at 1, not at the list index 0.
            sw.Write(string.Format("{0}", (i + 1)));
            sw.Write("</td>\r\n");
            sw.Write("<td>");
            sw.Write(data.strKnownName);
            sw.Write("</td>\r\n");
            sw.Write("<td>");
            // Known coordinates are printed at 4 decimals.
            sw.Write(StringFunction.valueOf(data.dKnownx, 4, false));
            sw.Write("</td>\r\n");
            sw.Write("<td>");
            sw.Write(StringFunction.valueOf(data.dKnowny, 4, false));
            sw.Write("</td>\r\n");
            sw.Write("<td>");
            sw.Write(StringFunction.valueOf(data.dKnownh, 4, false));
            sw.Write("</td>\r\n");
            sw.Write("<td>");
            // Here only source type 1 prints B and L as plain numbers. Every other type, not only
            // 0, goes through the configured angle formatter.
            sw.Write(data.nSourceType == 1 ? StringFunction.valueOf(data.dSourceB, 4, false) : angle.toString(data.dSourceB));
            sw.Write("</td>\r\n");
            sw.Write("<td>");
            sw.Write(data.nSourceType == 1 ? StringFunction.valueOf(data.dSourceL, 4, false) : angle.toString(data.dSourceL));
            sw.Write("</td>\r\n");
            sw.Write("<td>");
            sw.Write(StringFunction.valueOf(data.dSourceH, 4, false));
            sw.Write("</td>\r\n");
            sw.Write("<td>");
            // The plane residual is flagged only for points used in the plane solution. With
            // dLimitH = 0.05, a residual of -0.062 on a used point is printed in red, while the
            // same value on an unused point is printed plain.
            if (data.bUsePlane && Math.Abs(data.dResidualPlane) > dLimitH)
            {
                strResidual = "<span class=\"STYLE4\">";
                strResidual += StringFunction.valueOf(data.dResidualPlane, 4, false);
                strResidual += "</span>";
            }
            else
            {
                // Residuals within the limit, or on points not used in the plane solution, are
                // printed without highlighting.
                strResidual = StringFunction.valueOf(data.dResidualPlane, 4, false);
            }
            sw.Write(strResidual);
            sw.Write("</td>\r\n");
            sw.Write("<td>");
            // Same rule for the height residual, with dLimitV and the height use flag.
            if (data.bUseHeight && Math.Abs(data.dResidualHeight) > dLimitV)
            {
                strResidual = "<span class=\"STYLE4\">";
                strResidual += StringFunction.valueOf(data.dResidualHeight, 4, false);
                strResidual += "</span>";
            }
            else
            {
                strResidual = StringFunction.valueOf(data.dResidualHeight, 4, false);
            }
            sw.Write(strResidual);
            sw.Write("</td>\r\n");
            sw.Write("<td>");
            // The use flags are shown as localised yes/no text, not as the Y/N of the cot file.
            sw.Write(data.bUsePlane ? getString("string_yes") : getString("string_no"));
            sw.Write("</td>\r\n");
            sw.Write("<td>");
            sw.Write(data.bUseHeight ? getString("string_yes") : getString("string_no"));
            sw.Write("</td>\r\n");
            sw.Write("</tr>\r\n");
        }

        sw.Write("</table>\r\n");
        // The point table is complete. What follows is only written when a computed coordinate
        // system is available.
        sw.Write("<br /><br />\r\n");



        // 坐标系 
        CoordinateSystem_Parameter pCoordinateSystem = this.GetCalculateCoordinateSystem();
        // Without a computed system, the whole coordinate-system section is left out, while the
        // closing body and html tags are still written.
        if (pCoordinateSystem != null)
        {
            sw.Write("<h2 class=\"STYLE_CAPTION\">");
            sw.Write(getString("edit_text_coord_system"));
            sw.Write("</h2>\r\n");

            // One table holds every parameter group. Group headers span rows, giving a header,
            // label and value layout of three columns.
            sw.Write("<table border=\"1\" cellspacing=\"0\" cellpadding=\"4\">\r\n");

            // 坐标系名称
            sw.Write("<tr>\r\n");
            sw.Write("<th>");
            sw.Write(getString("edit_text_coord_system_name"));
            sw.Write("</th>\r\n");
            // colspan 2 lets the name cell reach across the label and value columns, because this
            // row has no group header.
            sw.Write("<td colspan=\"2\">");
            sw.Write(pCoordinateSystem.strName);
            sw.Write("</td>");
            sw.Write("</tr>\r\n");

            // 椭球
            CoordinateSystem_EllipsoidParameter pEllipsoidPar = pCoordinateSystem.EllipsoidPar;
            sw.Write("<tr>\r\n");
            // rowspan 3 covers the name, a and f rows written just below.
            sw.Write("<th rowspan=\"3\">");
            sw.Write(getString("string_menu_coord_system_elipsoid"));
            sw.Write("</th>\r\n");
            sw.Write("<th>");
            sw.Write(getString("edit_text_ellipsoid_name"));
            sw.Write("</th>\r\n");
            sw.Write("<td>");
            sw.Write(pEllipsoidPar.strName);
            sw.Write("</td>");
            sw.Write("</tr>\r\n");
            sw.Write("<tr>\r\n");
            sw.Write("<th>");
            sw.Write(getString("edit_text_ellipsoid_a"));
            sw.Write("</th>\r\n");
            sw.Write("<td>");
            // a and f are written with default double-to-string conversion, not the fixed decimals
            // used in getEncodeString.
            sw.Write(pEllipsoidPar.da + "");
            sw.Write("</td>\r\n");
            sw.Write("</tr>\r\n");
            sw.Write("<tr>\r\n");
            sw.Write("<th>");
            sw.Write(getString("edit_text_ellipsoid_f"));
            sw.Write("</th>\r\n");
            sw.Write("<td>");
            sw.Write(pEllipsoidPar.df + "");
            sw.Write("</td>\r\n");
            sw.Write("</tr>\r\n");
            // 投影
            CoordinateSystem_ProjectParameter pProjectPar = pCoordinateSystem.ProjectPar;
            // Each flag adds one row to the projection group. nCount must equal 1, for the type
            // row, plus the number of true flags, because it becomes the header's rowspan.
            bool bCentralMeridian = false;
            bool bX = false;
            bool bY = false;
            bool bK = false;
            bool bProjectHeight = false;
            bool bLatitute = false;
            bool bLongitute = false;
            bool bParallel1 = false;
            bool bParallel2 = false;
            bool bAzimuth = false;
            bool bGridAngle = false;
            int nCount = 1;
            // Unknown type values fall through to default and get the same layout as Gauss.
            switch ((CoordinateSystem_ProjectType)pProjectPar.nType)
            {
                // 7 rows: type, north, east, both reference values and both parallels.
                case CoordinateSystem_ProjectType.PRJ_LAMBERT_CONFORMAL_CONIC_2SP: // 兰伯特双标准纬线等角割圆锥投影（二标准纬线）
                    nCount = 7;
                    bCentralMeridian = false;
                    bX = true;
                    bY = true;
                    bK = false;
                    bProjectHeight = false;
                    bLatitute = true;
                    bLongitute = true;
                    bParallel1 = true;
                    bParallel2 = true;
                    bAzimuth = false;
                    bGridAngle = false;
                    break;
                // 6 rows: type, north, east, scale and both reference values.
                case CoordinateSystem_ProjectType.PRJ_SOMERC: // 斜轴墨卡托投影(Hotine Oblique Mercator)（单标准）
                    nCount = 6;
                    bCentralMeridian = false;
                    bX = true;
                    bY = true;
                    bK = true;
                    bProjectHeight = false;
                    bLatitute = true;
                    bLongitute = true;
                    bParallel1 = false;
                    bParallel2 = false;
                    bAzimuth = false;
                    bGridAngle = false;
                    break;
                // 8 rows: type, north, east, scale, both reference values, azimuth and grid angle.
                case CoordinateSystem_ProjectType.PRJ_OMERC: // 斜轴墨卡托投影(Rectified Skew Orthomorphic Center Line)（单标准）
                    nCount = 8;
                    bCentralMeridian = false;
                    bX = true;
                    bY = true;
                    bK = true;
                    bProjectHeight = false;
                    bLatitute = true;
                    bLongitute = true;
                    bParallel1 = false;
                    bParallel2 = false;
                    bAzimuth = true;
                    bGridAngle = true;
                    break;
                // These five types share one layout of 6 rows: type, central meridian, north,
                // east, scale and one reference value.
                case CoordinateSystem_ProjectType.PRJ_LAMBERT_CONFORMAL_CONIC_1SP: // 兰伯特单标准纬线等角割圆锥投影（一标准纬线）
                case CoordinateSystem_ProjectType.PRJ_STERE:// 球面斜口投影
                case CoordinateSystem_ProjectType.PRJ_STEREA:// 球面斜口投影
                case CoordinateSystem_ProjectType.PRJ_TRANSVERSE_MERCATOR: // 横轴墨卡托投影
                case CoordinateSystem_ProjectType.PRJ_TRANSVERSE_MERCATOR_SOUTH: // 横轴墨卡托投影（南向）
                    nCount = 6;
                    bCentralMeridian = true;
                    bX = true;
                    bY = true;
                    bK = true;
                    bProjectHeight = false;
                    bLatitute = false;
                    bLongitute = true;
                    bParallel1 = false;
                    bParallel2 = false;
                    bAzimuth = false;
                    bGridAngle = false;
                    break;
                // 2 rows: type and central meridian only.
                case CoordinateSystem_ProjectType.PRJ_UTM: // UTM投影
                case CoordinateSystem_ProjectType.PRJ_UTM_SOUTH: // UTM投影（南向）
                    nCount = 2;
                    bCentralMeridian = true;
                    bX = false;
                    bY = false;
                    bK = false;
                    bProjectHeight = false;
                    bLatitute = false;
                    bLongitute = false;
                    bParallel1 = false;
                    bParallel2 = false;
                    bAzimuth = false;
                    bGridAngle = false;
                    break;
                // 5 rows: type, central meridian, north, east and one reference value.
                case CoordinateSystem_ProjectType.PRJ_CASSINI: // 卡西尼投影
                    nCount = 5;
                    bCentralMeridian = true;
                    bX = true;
                    bY = true;
                    bK = false;
                    bProjectHeight = false;
                    bLatitute = false;
                    bLongitute = true;
                    bParallel1 = false;
                    bParallel2 = false;
                    bAzimuth = false;
                    bGridAngle = false;
                    break;
                // 6 rows: type, central meridian, north, east, one reference value and azimuth.
                case CoordinateSystem_ProjectType.PRJ_KROVAK: // 克拉索夫斯基投影（捷克）
                    nCount = 6;
                    bCentralMeridian = true;
                    bX = true;
                    bY = true;
                    bK = false;
                    bProjectHeight = false;
                    bLatitute = false;
                    bLongitute = true;
                    bParallel1 = false;
                    bParallel2 = false;
                    bAzimuth = true;
                    bGridAngle = false;
                    break;
                // Only the projection type row is printed for these two types.
                case CoordinateSystem_ProjectType.ProjectType_Romania_30:
                case CoordinateSystem_ProjectType.ProjectType_Romania_70:
                    nCount = 1;
                    bCentralMeridian = false;
                    bX = false;
                    bY = false;
                    bK = false;
                    bProjectHeight = false;
                    bLatitute = false;
                    bLongitute = false;
                    bParallel1 = false;
                    bParallel2 = false;
                    bAzimuth = false;
                    bGridAngle = false;
                    break;
                // 7 rows: type, central meridian, north, east, scale, projection height and one
                // reference value.
                case CoordinateSystem_ProjectType.ProjectType_GAUSS:
                default:
                    nCount = 7;
                    bCentralMeridian = true;
                    bX = true;
                    bY = true;
                    bK = true;
                    bProjectHeight = true;
                    bLatitute = false;
                    bLongitute = true;
                    bParallel1 = false;
                    bParallel2 = false;
                    bAzimuth = false;
                    bGridAngle = false;
                    break;
            }
            sw.Write("<tr>\r\n");
            // Uses the count chosen above, so the header spans exactly the rows written by the
            // flag blocks that follow.
            sw.Write(string.Format("<th rowspan=\"{0}\">", nCount));
            sw.Write(getString("string_menu_coord_system_project"));
            sw.Write("</th>\r\n");
            sw.Write("<th>");
            sw.Write(getString("edit_text_projection_type"));
            sw.Write("</th>\r\n");
            sw.Write("<td>");
            // The readable projection name comes from the template manager, not from the stored
            // integer.
            sw.Write(CoordSystemTemplateManage.getProjectionName((CoordinateSystem_ProjectType)pProjectPar.nType));
            sw.Write("</td>");
            sw.Write("</tr>\r\n");
            if (bCentralMeridian)
            {
                // The central meridian is formatted as a longitude with the configured angle
                // style.
                string str = angle.toString(pProjectPar.dCentralMeridian, eBlMode.BLMODE_L);
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_projection_central_meridian"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(str);
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
            }
            if (bX)
            {
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_projection_north"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                // False northing is written without a decimals argument, unlike most values in
                // this report.
                sw.Write(StringFunction.valueOf(pProjectPar.dTx));
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
            }
            if (bY)
            {
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_projection_east"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(pProjectPar.dTy));
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
            }
            if (bK)
            {
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_projection_k"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                // The scale factor keeps 10 decimals.
                sw.Write(StringFunction.valueOf(pProjectPar.dTK, 10));
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
            }
            if (bProjectHeight)
            {
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_projection_height"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                // The projection height is printed at 6 decimals, the same precision
                // getEncodeString uses for it.
                sw.Write(StringFunction.valueOf(pProjectPar.dProjectionHeight, 6));
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
            }
            if (bLatitute)
            {
                String str = angle.toString(pProjectPar.dCentralMeridian, eBlMode.BLMODE_L);
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_reference_longitude"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(str);
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
            }
            if (bLongitute)
            {
                String str = angle.toString(pProjectPar.dReferenceLatitude, eBlMode.BLMODE_B);
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_reference_latitude"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(str);
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
            }
            if (bParallel1)
            {
                String str = angle.toString(pProjectPar.dParallel1, eBlMode.BLMODE_B);
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_parallel1"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(str);
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
            }
            if (bParallel2)
            {
                String str = angle.toString(pProjectPar.dParallel2, eBlMode.BLMODE_B);
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_parallel1"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(str);
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
            }
            if (bAzimuth)
            {
                String str = angle.toString(pProjectPar.dAzimuth, eBlMode.BLMODE_B);
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_azimuth"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(str);
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
            }
            if (bGridAngle)
            {
                String str = angle.toString(pProjectPar.dGridAngle, eBlMode.BLMODE_B);
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_rrid_angle"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(str);
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
            }
            // 7参数
            CoordinateSystem_SevenParameter pSevenPar = pCoordinateSystem.SevenPar;
            // The seven-parameter rows appear only when the set is switched on. nCount is reset
            // here to become that group's rowspan.
            if (pSevenPar.bUse)
            {
                nCount = 0;
                String strMode = "";
                // Modes 0 to 2 give 8 rows: mode, three shifts, three rotations and scale. Mode 3
                // adds the three origin rows below, giving 11. Mode 4 has only the mode and the
                // shifts, giving 4. Any other mode leaves nCount at 0 and the mode text empty.
                switch (pSevenPar.nMode)
                {
                    case 0:
                        nCount = 8;
                        strMode = getString("string_seven_parameter_mode_bursa");
                        break;
                    case 1:
                        nCount = 8;
                        strMode = getString("string_seven_parameter_mode_bursa_arithmetic");
                        break;
                    case 2:
                        nCount = 8;
                        strMode = getString("string_seven_parameter_mode_helmert");
                        break;
                    case 3:
                        nCount = 11;
                        strMode = getString("string_seven_parameter_mode_bursa_org");
                        break;
                    case 4:
                        nCount = 4;
                        strMode = getString("string_seven_parameter_mode_molodensky");
                        break;
                }
                sw.Write("<tr>\r\n");
                sw.Write(string.Format("<th rowspan=\"{0}\">", nCount));
                sw.Write(getString("string_menu_coord_system_seven"));
                sw.Write("</th>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_seven_mode"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(strMode);
                sw.Write("</td>");
                sw.Write("</tr>\r\n");
                // 平移参数
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_seven_dx"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                // Shifts are printed at 10 decimals.
                sw.Write(StringFunction.valueOf(pSevenPar.ddX, 10));
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_seven_dy"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(pSevenPar.ddY, 10));
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_seven_dz"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(pSevenPar.ddZ, 10));
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
                // 旋转参数
                if (pSevenPar.nMode != 4)
                {
                    // Rotations are printed multiplied by 3600. In mode 0, a rotation with an
                    // absolute value times 60 greater than 1 is shown in red. With dRX = 0.02,
                    // 0.02 × 60 = 1.2, so the cell is red and shows 72.
                    if (pSevenPar.nMode == 0 && Math.Abs(pSevenPar.dRX * 60) > 1)
                    {
                        sw.Write("<tr>\r\n");
                        sw.Write("<th>");
                        sw.Write(getString("edit_text_seven_rx"));
                        sw.Write("</th>\r\n");
                        sw.Write("<td class=\"STYLE4\">");
                        // Written through TextWriter.Write(double), so the number of decimals is
                        // not fixed.
                        sw.Write(pSevenPar.dRX * 3600);
                        sw.Write("</td>\r\n");
                        sw.Write("</tr>\r\n");
                    }
                    else
                    {
                        // Modes 1 to 3, and mode 0 rotations within the threshold, are printed
                        // without highlighting.
                        sw.Write("<tr>\r\n");
                        sw.Write("<th>");
                        sw.Write(getString("edit_text_seven_rx"));
                        sw.Write("</th>\r\n");
                        sw.Write("<td>");
                        sw.Write(pSevenPar.dRX * 3600);
                        sw.Write("</td>\r\n");
                        sw.Write("</tr>\r\n");
                    }
                    // Same threshold and scaling as the X rotation, applied to Y.
                    if (pSevenPar.nMode == 0 && Math.Abs(pSevenPar.dRY * 60) > 1)
                    {
                        sw.Write("<tr>\r\n");
                        sw.Write("<th>");
                        sw.Write(getString("edit_text_seven_ry"));
                        sw.Write("</th>\r\n");
                        sw.Write("<td class=\"STYLE4\">");
                        sw.Write(pSevenPar.dRY * 3600);
                        sw.Write("</td>\r\n");
                        sw.Write("</tr>\r\n");
                    }
                    else
                    {
                        sw.Write("<tr>\r\n");
                        sw.Write("<th>");
                        sw.Write(getString("edit_text_seven_ry"));
                        sw.Write("</th>\r\n");
                        sw.Write("<td>");
                        sw.Write(pSevenPar.dRY * 3600);
                        sw.Write("</td>\r\n");
                        sw.Write("</tr>\r\n");
                    }
                    // Same threshold and scaling, applied to Z.
                    if (pSevenPar.nMode == 0 && Math.Abs(pSevenPar.dRZ * 60) > 1)
                    {
                        sw.Write("<tr>\r\n");
                        sw.Write("<th>");
                        sw.Write(getString("edit_text_seven_rz"));
                        sw.Write("</th>\r\n");
                        sw.Write("<td class=\"STYLE4\">");
                        sw.Write(pSevenPar.dRZ * 3600);
                        sw.Write("</td>\r\n");
                        sw.Write("</tr>\r\n");
                    }
                    else
                    {
                        sw.Write("<tr>\r\n");
                        sw.Write("<th>");
                        sw.Write(getString("edit_text_seven_rz"));
                        sw.Write("</th>\r\n");
                        sw.Write("<td>");
                        sw.Write(pSevenPar.dRZ * 3600);
                        sw.Write("</td>\r\n");
                        sw.Write("</tr>\r\n");
                    }
                    sw.Write("<tr>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("edit_text_seven_k"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    // The scale is printed multiplied by one million, so dK = 0.0000035 shows as
                    // 3.5.
                    sw.Write(pSevenPar.dK * 1000000);
                    sw.Write("</td>\r\n");
                    sw.Write("</tr>\r\n");
                }
            }
            // 布尔莎公式原点
            if (pSevenPar.bUse && pSevenPar.nMode == 3)
            {
                // These three origin rows are the extra rows counted for mode 3, which is why that
                // mode's rowspan is 11, not 8.
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_seven_x0"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(pSevenPar.dX0, 10));
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_seven_y0"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(pSevenPar.dY0, 10));
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_seven_z0"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(pSevenPar.dZ0, 10));
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
            }
            // 四参数
            CoordinateSystem_FourParameter pFourPar = pCoordinateSystem.FourPar;
            // Six rows, matching rowspan 6: north and east shift, rotation, scale, and the origin
            // north and east.
            if (pFourPar.bUse)
            {
                sw.Write("<tr>\r\n");
                sw.Write("<th rowspan=\"6\">");
                sw.Write(getString("string_menu_coord_system_four"));
                sw.Write("</th>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_four_north"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(pFourPar.dCx, 6));
                sw.Write("</td>");
                sw.Write("</tr>\r\n");
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_four_east"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(pFourPar.dCy, 6));
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
                // The rotation angle uses the configured angle formatter with its default mode.
                String str = angle.toString(pFourPar.dCa);
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_four_a"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(str);
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_four_k"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                // The scale keeps 18 decimals, as in getEncodeString.
                sw.Write(StringFunction.valueOf(pFourPar.dCk, 18));
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_four_north_0"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(pFourPar.dOrgx, 6));
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_four_east_0"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(pFourPar.dOrgy, 6));
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
            }
            // 高程拟合
            CoordinateSystem_HeightFittingParameter pHeightFittingPar = pCoordinateSystem.HeightFittingPar;
            // Eight rows, matching rowspan 8: coefficients a0 to a5 and the origin x0, y0. The
            // precision rises to 15 decimals for the higher-order terms.
            if (pHeightFittingPar.bUse)
            {
                sw.Write("<tr>\r\n");
                sw.Write("<th rowspan=\"8\">");
                sw.Write(getString("string_menu_coord_system_height_fitting"));
                sw.Write("</th>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_height_fitting_a0"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(pHeightFittingPar.a0, 8));
                sw.Write("</td>");
                sw.Write("</tr>\r\n");
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_height_fitting_a1"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(pHeightFittingPar.a1, 10));
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_height_fitting_a2"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(pHeightFittingPar.a2, 10));
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_height_fitting_a3"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(pHeightFittingPar.a3, 15));
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_height_fitting_a4"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(pHeightFittingPar.a4, 15));
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_height_fitting_a5"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(pHeightFittingPar.a5, 15));
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_height_fitting_x0"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(pHeightFittingPar.x0, 6));
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_height_fitting_y0"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(pHeightFittingPar.y0, 6));
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
            }
            // 通用转换参数
            CoordinateSystem_VerticalBalancingParameter pVerPar = pCoordinateSystem.VerPar;
            // Five rows, matching rowspan 5: height shift, two slopes and the origin north and
            // east.
            if (pVerPar.bUse)
            {
                sw.Write("<tr>\r\n");
                sw.Write("<th rowspan=\"5\">");
                sw.Write(getString("string_menu_coord_system_vertical_balancing"));
                sw.Write("</th>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_vertical_blancing_height"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(pVerPar.ddH, 6));
                sw.Write("</td>");
                sw.Write("</tr>\r\n");
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_vertical_blancing_north_slope"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(pVerPar.dNorthSlope, 6));
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_vertical_blancing_east_slope"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(pVerPar.dEastSlope, 6));
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_vertical_blancing_north_0"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(pVerPar.dOrgx, 6));
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_vertical_blancing_east_0"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(pVerPar.dOrgy, 6));
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
            }
            // 格网文件
            CoordinateSystem_GeoidPar pGeoidPar = pCoordinateSystem.GeoidPar;
            // Two rows, matching rowspan 2: geoid mode and file name.
            if (pGeoidPar.bUse)
            {
                sw.Write("<tr>\r\n");
                sw.Write("<th rowspan=\"2\">");
                sw.Write(getString("string_menu_coord_system_geoid_par"));
                sw.Write("</th>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_geoid_mode"));
                sw.Write("</th>\r\n");
                String strGeoid = "";
                // Only modes 0 to 2 have a localised label. Any other value leaves the mode cell
                // empty.
                switch (pGeoidPar.nGeoidMode)
                {
                    case 0:
                        strGeoid = getString("string_geoid_mode_0");
                        break;
                    case 1:
                        strGeoid = getString("string_geoid_mode_1");
                        break;
                    case 2:
                        strGeoid = getString("string_geoid_mode_2");
                        break;
                }
                sw.Write("<td>");
                sw.Write(strGeoid);
                sw.Write("</td>");
                sw.Write("</tr>\r\n");
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_geoid_file"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                // The geoid file name is printed as stored.
                sw.Write(pGeoidPar.szGeoidFile);
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
            }
            CoordinateSystem_GridPar pGridPar = pCoordinateSystem.GridPar;
            if (pGridPar.bUse)
            {
                sw.Write("<tr>\r\n");
                sw.Write("<th rowspan=\"1\">");
                sw.Write(getString("string_menu_coord_system_grid_par"));
                sw.Write("</th>\r\n");
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_geoid_file"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(pGridPar.szGridFile);
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
            }

            // 水平纠正参数
            CoordinateSystem_CorrectParameter pCorrectPar = pCoordinateSystem.CorrectPar;
            // Three rows, matching rowspan 3: north, east and height correction, each at 6
            // decimals.
            if (pCorrectPar.bUse)
            {
                sw.Write("<tr>\r\n");
                sw.Write("<th rowspan=\"3\">");
                sw.Write(getString("string_menu_coord_system_correct"));
                sw.Write("</th>\r\n");
                sw.Write("<th>");
                sw.Write(getString("string_north"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(pCorrectPar.ddx, 6));
                sw.Write("</td>");
                sw.Write("</tr>\r\n");
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("string_east"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(pCorrectPar.ddy, 6));
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("string_height"));
                sw.Write("</th>\r\n");
                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(pCorrectPar.ddh, 6));
                sw.Write("</td>\r\n");
                sw.Write("</tr>\r\n");
            }
            // Closes the coordinate-system table, which is only opened when a system exists.
            sw.Write("</table>");
        }
        // These closing lines are written whether or not the coordinate-system section was
        // included.
        sw.Write("<p>&nbsp; </p>\r\n");
        sw.Write("</body>\r\n");
        sw.Write("</html>\r\n");
        // 关闭文件
        sw.Close();
        // The writer is closed before the stream so that its buffered HTML is flushed first.
        fs.Close();
    }
}
