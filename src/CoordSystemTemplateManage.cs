/*
 * Reads Projections.csv from the application's base folder into a list of coordinate-system
 * templates. Only rows whose projection name is one of the supported kinds are kept, and the
 * distinct country values of the kept rows are collected. loadTemplate must run first; size, get,
 * both getListByKey searches and getCountryList only read the lists it fills. Each tagTemplateItem
 * holds one row's values, and its getCoordSystemParamter turns them into a
 * CoordinateSystem_Parameter, remapping some ellipsoid names and projection types and scaling the
 * seven-parameter rotations and scale. getProjectionName maps a projection type to a localized
 * display string.
 */
using System;
using System.Collections.Generic;
using System.IO;

class CoordSystemTemplateManage
{
    public bool loadTemplate()
    {
        // The template list is emptied before the read, so a failed read returns false with the
        // list empty. The country list is not cleared here and keeps earlier entries.
        mTemplateItemList.Clear();

        string strFile = string.Format("{0}Projections.csv", AppDomain.CurrentDomain.BaseDirectory);
        string[] strlines = null;
        try
        {
            strlines = File.ReadAllLines(strFile);
        }
        catch (IOException)
        {
            return false;
        }

        Norrarix.Common.CParseString ps = new Norrarix.Common.CParseString();

        foreach (string line in strlines)
        {
            // One parser is reused, and each split replaces the previous row's values. Fields are
            // then read by column position: 0 country, 1 system name, 2 ellipsoid name, 3 and 4
            // ellipsoid a and f, 5 projection name.
            ps.split(line, ',');
            tagTemplateItem myTag = new tagTemplateItem();
            myTag.strCountry = ps.getValueString(0);

            myTag.strSystemName = ps.getValueString(1);
            myTag.strEllipsoidName = ps.getValueString(2);

            myTag.dEllipsoidA = ps.getValueDouble(3);
            myTag.dEllipsoidF = ps.getValueDouble(4);
            string strProjectionType = ps.getValueString(5);

            if (strProjectionType.Equals("Transverse_Mercator"))
            {
                myTag.nProjectionType = (int)CoordinateSystem_ProjectType.PRJ_TRANSVERSE_MERCATOR;
                // A Transverse Mercator row becomes UTM only when the country column is exactly
                // "UTM" and column 9, the scale, equals 0.9996 within 1e-8. For example, scale
                // 0.9996 on a "UTM" row gives PRJ_UTM and the stored name "UTM", while scale 1.0
                // stays PRJ_TRANSVERSE_MERCATOR.
                if (myTag.strCountry.Equals("UTM") && Math.Abs(ps.getValueDouble(9) - 0.9996) < 0.00000001)
                {
                    strProjectionType = "UTM";
                    myTag.nProjectionType = (int)CoordinateSystem_ProjectType.PRJ_UTM;
                }
            }
            else if (strProjectionType.Equals("Transverse_Mercator_South_Orientated"))
            {
                myTag.bSouth = true;
                myTag.nProjectionType = (int)CoordinateSystem_ProjectType.PRJ_TRANSVERSE_MERCATOR_SOUTH;
            }
            else if (strProjectionType.Equals("Oblique_Mercator"))
            {
                myTag.nProjectionType = (int)CoordinateSystem_ProjectType.PRJ_SOMERC;
                double dAlpha = ps.getValueDouble(13);
                double dGamma = ps.getValueDouble(14);
                // Angles of 0 or 90 (within 1e-10) keep PRJ_SOMERC, and any other value in column
                // 13 or 14 switches to PRJ_OMERC. For example, alpha 90 with gamma 0 stays
                // PRJ_SOMERC, while alpha 45 gives PRJ_OMERC.
                if ((Math.Abs(dAlpha - 90) > 0.0000000001 && Math.Abs(dAlpha) > 0.0000000001)
                    || (Math.Abs(dGamma - 90) > 0.0000000001 && Math.Abs(dGamma) > 0.0000000001))
                {
                    myTag.nProjectionType = (int)CoordinateSystem_ProjectType.PRJ_OMERC;
                }
            }
            else if (strProjectionType.Equals("Hotine_Oblique_Mercator"))
            {
                myTag.nProjectionType = (int)CoordinateSystem_ProjectType.PRJ_OMERC;
            }
            else if (strProjectionType.Equals("Lambert_Conformal_Conic_2SP"))
            {
                myTag.nProjectionType = (int)CoordinateSystem_ProjectType.PRJ_LAMBERT_CONFORMAL_CONIC_2SP;
            }
            else if (strProjectionType.Equals("Lambert_Conformal_Conic_1SP"))
            {
                myTag.nProjectionType = (int)CoordinateSystem_ProjectType.PRJ_LAMBERT_CONFORMAL_CONIC_1SP;
            }
            else if (strProjectionType.Equals("Oblique_Stereographic"))
            {
                myTag.nProjectionType = (int)CoordinateSystem_ProjectType.PRJ_STERE;
            }
            else if (strProjectionType.Equals("Cassini_Soldner"))
            {
                myTag.nProjectionType = (int)CoordinateSystem_ProjectType.PRJ_CASSINI;
            }
            else if (strProjectionType.Equals("Krovak_Oblique_Conic_Conformal"))
            {
                // Krovak rows are flagged south like south-oriented Transverse Mercator rows;
                // bSouth is later copied into the projection parameters.
                myTag.bSouth = true;
                myTag.nProjectionType = (int)CoordinateSystem_ProjectType.PRJ_KROVAK;
            }
            else
            {
                // A row whose type name matches none of the branches is dropped before its country
                // is recorded, so a country appears only if at least one of its rows is kept.
                continue; //only support part project
            }

            // The Contains check keeps each country string once, in first-seen order.
            if (!mCountryList.Contains(myTag.strCountry))
            {
                mCountryList.Add(myTag.strCountry);
            }

            // The stored name is the column-5 text, except in the UTM case, where it was replaced
            // with "UTM".
            myTag.strProjectionType = strProjectionType;
            myTag.dCentralMeridian = ps.getValueDouble(6);
            myTag.dNorthing = ps.getValueDouble(7);
            myTag.dEasting = ps.getValueDouble(8);
            myTag.dScale = ps.getValueDouble(9);
            myTag.dLatitudeOfOrigin = ps.getValueDouble(10);
            myTag.dStandardParallel1 = ps.getValueDouble(11);
            myTag.dStandardParallel2 = ps.getValueDouble(12);
            myTag.dAzimuth = ps.getValueDouble(13);
            myTag.dGridAngle = ps.getValueDouble(14);

            // Column 15 is not read. Columns 16 to 22 hold three translations, three rotations and
            // the scale term, and column 23 holds the geoid file name.
            myTag.dX = ps.getValueDouble(16);
            myTag.dY = ps.getValueDouble(17);
            myTag.dZ = ps.getValueDouble(18);
            myTag.dRX = ps.getValueDouble(19);
            myTag.dRY = ps.getValueDouble(20);
            myTag.dRZ = ps.getValueDouble(21);
            myTag.dK = ps.getValueDouble(22);
            myTag.strGeoidFile = ps.getValueString(23);

            // The seven-parameter transform is marked unused when the absolute translations and
            // rotations sum to less than 1e-4. dK is not part of this test, so a row with only a
            // scale term still gets useSevenParam false. When the transform is used, the rotations
            // are sign-flipped, e.g. a file value of 1.5 is stored as -1.5.
            if (Math.Abs(myTag.dX) + Math.Abs(myTag.dY) + Math.Abs(myTag.dZ) + Math.Abs(myTag.dRX) + Math.Abs(myTag.dRY) + Math.Abs(myTag.dRZ) < 0.0001)
            {
                myTag.useSevenParam = false;
            }
            else
            {
                myTag.useSevenParam = true;
                myTag.dRX = -myTag.dRX;
                myTag.dRY = -myTag.dRY;
                myTag.dRZ = -myTag.dRZ;
            }

            mTemplateItemList.Add(myTag);
        }

        return true;
    }

    public int size()
    {
        return mTemplateItemList.Count;
    }

    public tagTemplateItem get(int index)
    {
        // An out-of-range index returns null rather than throwing.
        if (index < 0 || index >= mTemplateItemList.Count) return null;
        return mTemplateItemList[index];
    }

    public List<tagTemplateItem> getListByKey(string strCountry, string strKey)
    {
        List<tagTemplateItem> mList = new List<tagTemplateItem>();
        foreach (tagTemplateItem myTag in mTemplateItemList)
        {
            // The country filter is a case-sensitive substring match, while the name filter is
            // case-insensitive. An empty key matches every entry, and a null key throws from
            // ToUpper. The returned list is new, but its items are the stored template objects.
            if (myTag.strCountry.Contains(strCountry) && myTag.strSystemName.ToUpper().Contains(strKey.ToUpper()))
            {
                mList.Add(myTag);
            }
        }

        return mList;
    }

    public List<tagTemplateItem> getListByKey(string strKey)
    {
        List<tagTemplateItem> mList = new List<tagTemplateItem>();
        foreach (tagTemplateItem myTag in mTemplateItemList)
        {
            // Uses the same case-insensitive name match as the overload above, with no country
            // filter.
            if (myTag.strSystemName.ToUpper().Contains(strKey.ToUpper()))
            {
                mList.Add(myTag);
            }
        }

        return mList;
    }

    List<string> mCountryList = new List<string>();

    public List<string> getCountryList()
    {
        // Returns the internal list itself, so changes a caller makes alter the manager's country
        // list.
        return mCountryList;
    }
    List<tagTemplateItem> mTemplateItemList = new List<tagTemplateItem>();

    /// <summary>
    /// Trims trailing zeros and then a trailing point from the %.10f text, but only when a '.'
    /// appears after the first character. For example, "12.5000000000" becomes "12.5" and
    /// "3.0000000000" becomes "3".
    /// </summary>
    string getValueString(double dValue)
    {
        string str = StringFunction.format("%.10f", dValue);

        if (str.IndexOf('.') > 0)
        {
            char[] chars = str.ToCharArray();
            int i;
            // The loop has an empty body and walks back from the end past every '0', leaving i as
            // the length to keep.
            for (i = chars.Length; i > 0 && chars[i - 1] == '0'; i--) ;
            if (str[i - 1] == '.')
            {
                i--;
            }
            str = str.Substring(0, i);
        }

        return str;
    }

    /// <summary>
    /// Any type without a case here returns an empty string.
    /// </summary>
    public static string getProjectionName(CoordinateSystem_ProjectType projectType)
    {
        string text = "";
        switch (projectType)
        {              
            case CoordinateSystem_ProjectType.ProjectType_GAUSS:
                text = Norrarix.Common.LanguageManage.getString("string_projection_name_gauss");
            break;
            case CoordinateSystem_ProjectType.ProjectType_Romania_70:
                text = Norrarix.Common.LanguageManage.getString("string_projection_name_romania_70");
            break;
            case CoordinateSystem_ProjectType.ProjectType_Romania_30:
                text = Norrarix.Common.LanguageManage.getString("string_projection_name_romania_30");
            break;
            case CoordinateSystem_ProjectType.PRJ_UTM:
                text = Norrarix.Common.LanguageManage.getString("string_projection_name_utm");
            break;

            case CoordinateSystem_ProjectType.PRJ_UTM_SOUTH:
                text = Norrarix.Common.LanguageManage.getString("string_projection_name_utm_south");
            break;

            case CoordinateSystem_ProjectType.PRJ_TRANSVERSE_MERCATOR:
                text = Norrarix.Common.LanguageManage.getString("string_projection_name_transverse_mercator");
            break;
            
            case CoordinateSystem_ProjectType.PRJ_TRANSVERSE_MERCATOR_SOUTH:
                text = Norrarix.Common.LanguageManage.getString("string_projection_name_transverse_mercator_south");
            break;
            
            case CoordinateSystem_ProjectType.PRJ_LAMBERT_CONFORMAL_CONIC_1SP:
                text = Norrarix.Common.LanguageManage.getString("string_projection_name_ambert_1");
            break;
            
            case CoordinateSystem_ProjectType.PRJ_LAMBERT_CONFORMAL_CONIC_2SP:
                text = Norrarix.Common.LanguageManage.getString("string_projection_name_lambert_1");
            break;
            
            case CoordinateSystem_ProjectType.PRJ_STERE:
                text = Norrarix.Common.LanguageManage.getString("string_projection_name_stereo");
            break;
            
            case CoordinateSystem_ProjectType.PRJ_STEREA:
                text = Norrarix.Common.LanguageManage.getString("string_projection_name_stereoa");
            break;
            
            case CoordinateSystem_ProjectType.PRJ_CASSINI:
                text = Norrarix.Common.LanguageManage.getString("string_projection_name_cassini_soldner");
            break;
            
            case CoordinateSystem_ProjectType.PRJ_SOMERC:
                text = Norrarix.Common.LanguageManage.getString("string_projection_name_oblique_mercator");
            break;
            
            case CoordinateSystem_ProjectType.PRJ_OMERC:
                text = Norrarix.Common.LanguageManage.getString("string_projection_name_hotine_oblique_mercator");
            break;
            
            case CoordinateSystem_ProjectType.PRJ_KROVAK:
                text = Norrarix.Common.LanguageManage.getString("string_projection_name_krovak_oblique_conic_conformal");
            break;
        }
        return text;
    }
}

/// <summary>
/// Holds one template row from Projections.csv; loadTemplate fills its public fields and
/// getCoordSystemParamter converts them.
/// </summary>
public class tagTemplateItem
{
    public string strCountry = "";
    public string strSystemName = "";
    public string strEllipsoidName = "";
    public double dEllipsoidA;
    public double dEllipsoidF;
    public string strProjectionType = "";
    /// <summary>
    /// Holds a CoordinateSystem_ProjectType value cast to int, chosen in loadTemplate from the
    /// column-5 name.
    /// </summary>
    public int nProjectionType;
    public double dCentralMeridian;
    public double dNorthing;
    public double dEasting;
    public double dScale;
    public double dLatitudeOfOrigin;
    public double dStandardParallel1;
    public double dStandardParallel2;
    public double dAzimuth;
    public double dGridAngle;

    public bool useSevenParam;
    /// <summary>
    /// Set for south-oriented Transverse Mercator rows and Krovak rows.
    /// </summary>
    public bool bSouth;
    public double dX;
    public double dY;
    public double dZ;
    /// <summary>
    /// The rotations are already negated when useSevenParam is true.
    /// </summary>
    public double dRX;
    public double dRY;
    public double dRZ;
    public double dK; 
    
    public string strGeoidFile = "";

    public CoordinateSystem_Parameter getCoordSystemParamter()
    {
        CoordinateSystem_Parameter myParam = new CoordinateSystem_Parameter();
        myParam.strName = strSystemName;

        // Each parameter group is read, changed and assigned back, which keeps the edits whether
        // the property returns a copy or a shared object. ProjectPar and SevenPar follow the same
        // pattern.
        CoordinateSystem_EllipsoidParameter ep = myParam.EllipsoidPar;
        // A few spellings of common ellipsoid names are mapped to fixed names; any other name
        // passes through unchanged.
        if (strEllipsoidName.Equals("WGS84") || strEllipsoidName.Equals("WGS_1984"))
        {
            ep.strName = "WGS-84";
        }
        else if (strEllipsoidName.Equals("GRS 1980") || strEllipsoidName.Equals("GRS_1980"))
        {
            ep.strName = "GRS80";
        }
        else if (strEllipsoidName.Equals("Everest 1830 (1937 Adjustment)"))
        {
            ep.strName = "Everest-1830(1937 Adjustment)";
        }
        else if (strEllipsoidName.Equals("Everest 1830_1975 Definition"))
        {
            ep.strName = "Everest-1830(1975 Definition)";
        }
        else if (strEllipsoidName.Equals("Clarke 1866"))
        {
            ep.strName = "clarke66";
        }
        else
        {
            ep.strName = strEllipsoidName;
        }
        ep.da = dEllipsoidA;
        ep.df = dEllipsoidF;
        myParam.EllipsoidPar = ep;

        CoordinateSystem_ProjectParameter pp = myParam.ProjectPar;
        pp.nType = nProjectionType;
        // Two exact system names turn the stereographic type into the Romania 70 or 30 types.
        // Otherwise, a UTM type whose false northing is within 0.01 of 10,000,000 becomes
        // PRJ_UTM_SOUTH; northing 10000000 gives PRJ_UTM_SOUTH, while 0 stays PRJ_UTM.
        if (nProjectionType == (int)CoordinateSystem_ProjectType.PRJ_STERE && strSystemName.Equals("Stereographic 1970 TransDatRo Source Code 1.02"))
        {
            pp.nType = (int)CoordinateSystem_ProjectType.ProjectType_Romania_70;
        }
        else if (nProjectionType == (int)CoordinateSystem_ProjectType.PRJ_STERE && strSystemName.Equals("Stereographic 1930 TransDatRo Source Code 1.02"))
        {
            pp.nType = (int)CoordinateSystem_ProjectType.ProjectType_Romania_30;
        }
        else if(pp.nType == (int)CoordinateSystem_ProjectType.PRJ_UTM && Math.Abs(dNorthing - 10000000)<0.01)
        {
            pp.nType = (int)CoordinateSystem_ProjectType.PRJ_UTM_SOUTH;
        }
        // Northing goes to dTx and easting goes to dTy.
        pp.dTx = dNorthing;
        pp.dTy = dEasting;
        pp.dCentralMeridian = dCentralMeridian;
        pp.dReferenceLatitude = dLatitudeOfOrigin;
        pp.dTK = dScale;
        pp.dParallel1 = dStandardParallel1;
        pp.dParallel2 = dStandardParallel2;
        pp.dAzimuth = dAzimuth;
        pp.dGridAngle = dGridAngle;
        pp.bSouth = bSouth;
        myParam.ProjectPar = pp;

        CoordinateSystem_SevenParameter sp = myParam.SevenPar;
        sp.bUse = useSevenParam;
        // Only the system named "EOV/HD72" gets mode 0; every other template uses mode 2.
        if (strSystemName.Equals("EOV/HD72"))
        {
            sp.nMode = 0;
        }
        else
        {
            sp.nMode = 2;
        }
        sp.ddX = dX;
        sp.ddY = dY;
        sp.ddZ = dZ;

        // Rotations are divided by 3600 and the scale term by 1,000,000. For example, a file
        // rotation of 1.5, stored as -1.5, becomes about -0.00041667, and dK 2.5 becomes
        // 0.0000025.
        sp.dRX = dRX / 3600.0;
        sp.dRY = dRY / 3600.0;
        sp.dRZ = dRZ / 3600.0;
        sp.dK = dK / 1000000.0;
        myParam.SevenPar = sp;

        return myParam;
    }
}
