/*
 * Converts angles held as decimal degrees into display strings and back, using one format type
 * fixed when the object is built. The toString overloads chain downward: with no hemisphere mode
 * they pass BLMODE_NONE, and with no digit count they take the angle decimal setting from
 * ConfigSystem. The degree-minute-second formats split the angle into whole degrees, whole minutes
 * and fractional seconds, carry seconds near 60 upward, and can put a hemisphere letter in place
 * of the minus sign. toValue undoes this by mapping unit signs and hemisphere letters to colons
 * and signs before it parses. getTitle gives a localized label for the format, and getAddDigit
 * gives the extra decimals a format needs.
 */
using System;
using Norrarix.Common;

/// <summary>
/// 角度显示格式
/// </summary>
public class AngleFormatType
{
    /// <summary>
    /// Only the constructor assigns this, so the format stays the same for the object's whole life.
    /// </summary>
    private eAngleFormatType mAngleFormatType = eAngleFormatType.FORMAT_ANGLE_DU_FEN_MIAO_UNIT;

    public AngleFormatType(eAngleFormatType formatType)
    {
        this.mAngleFormatType = formatType;
    }

    public eAngleFormatType getFormatType()
    {
        return mAngleFormatType;
    }

    public String toString(double dAngle)
    {
        return toString(dAngle, eBlMode.BLMODE_NONE);
    }

    public String toString(double dAngle, eBlMode mode)
    {
        // The default digit count is read from the shared configuration on each call, so a change
        // to that setting shows up in later output.
        return toString(dAngle, mode, ConfigSystem.getInstance().getAngleDecimal());
    }

    /**
     * 将double型角度按照指定格式转化为String类型
     *
     * @param dAngle
     *            角度值
     * @param mode
     *            bl模式
     * @param nDecimalDigits
     *            保留小数位数
     * @return
     */
    public String toString(double dAngle, eBlMode mode, int nDecimalDigits)
    {
        bool isMinus = false;
        // Together the two tests mean dAngle < -1e-10, so a tiny negative value such as -1e-12
        // prints with no sign and no W or S letter.
        if (dAngle < 0.0000000001 && Math.Abs(dAngle) > 0.0000000001) {
            isMinus = true;
        }

        // All formatting below works on the magnitude; the sign is added back at the end as '-' or
        // as a hemisphere letter.
        dAngle = Math.Abs(dAngle);
        String strAngle = "";
        switch (mAngleFormatType)
        {
            case eAngleFormatType.FORMAT_ANGLE_DU_FENMIAO:
            case eAngleFormatType.FORMAT_ANGLE_DU_FEN_MIAO_COLON:
            case eAngleFormatType.FORMAT_ANGLE_DU_FEN_MIAO_UNIT:
            case eAngleFormatType.FORMAT_ANGLE_DU_FEN_MIAO_dms:
                {
                    // Example 30.5125°: dDu = 30, fraction 0.5125, dFen = 30.75, whole minutes 30,
                    // seconds 0.75 × 60 = 45.
                    double dDu = Math.Floor(dAngle);
                    double dTempDu = dAngle - (int) dDu;
                    double dFen = dTempDu * 60.0;
                    dTempDu = Math.Floor(dFen);
                    double dMiao = dFen - (int) dTempDu;
                    dMiao *= 60.0;

                    // Rounding can leave seconds at something like 59.99996. They are set to 0 and
                    // carried into minutes, and minutes reaching 60 carry into degrees, so
                    // 10.99999999° shows as 11°00′ and never as 10°59′60.
                    if (Math.Abs(dMiao - 60.0) < 0.0001) {
                        dMiao = 0;
                        dTempDu++;
                        if (Math.Abs(dTempDu - 60.0) < 0.0001) {
                            dTempDu = 0;
                            dDu++;
                        }
                    }
                    if (Math.Abs(dMiao - 60.0) < 0.00001) {
                        dMiao = 0;
                        dTempDu++;
                    }
                    if (Math.Abs(dTempDu - 60.0) < 0.00001) {
                        dTempDu = 0;
                        dDu++;
                    }

                    String miaoString = StringFunction.valueOf(dMiao, nDecimalDigits);
                    // Pads the seconds to two integer digits, so text such as "5.12" becomes
                    // "05.12" and a single character such as "0" becomes "00".
                    if (miaoString.IndexOf('.') == 1 || miaoString.Length <= 1) {
						miaoString = "0" + miaoString;
                    }
                    if (eAngleFormatType.FORMAT_ANGLE_DU_FEN_MIAO_COLON == mAngleFormatType)
                    {
                        strAngle = StringFunction.format("{0:D}:{1:D2}:{2}", (int) dDu, (int)dTempDu, miaoString);
                        // In longitude mode a negative angle gets a W prefix and otherwise an E;
                        // in latitude mode S or N. isMinus is cleared so the '-' is not added as
                        // well: -120.5 in L mode gives W120:30:…
                        if (mode == eBlMode.BLMODE_L) {
							strAngle = (isMinus ? "W" : "E") + strAngle;
							isMinus = false;
						} else if (mode == eBlMode.BLMODE_B) {
							strAngle = (isMinus ? "S" : "N") + strAngle;
							isMinus = false;
						}
                    }
                    else if (eAngleFormatType.FORMAT_ANGLE_DU_FEN_MIAO_UNIT == mAngleFormatType)
                    {
                        strAngle = StringFunction.format("{0:D}°{1:D2}′{2}″", (int) dDu, (int)dTempDu, miaoString);
                        if (mode == eBlMode.BLMODE_L) {
							strAngle = (isMinus ? "W" : "E") + strAngle;
							isMinus = false;
						} else if (mode == eBlMode.BLMODE_B) {
							strAngle = (isMinus ? "S" : "N") + strAngle;
							isMinus = false;
						}
                    } else if (eAngleFormatType.FORMAT_ANGLE_DU_FEN_MIAO_dms == mAngleFormatType) {
						strAngle = StringFunction.format("{0:D}d{1:D2}m{2}s", (int) dDu, (int)dTempDu, miaoString);
                        if (mode == eBlMode.BLMODE_L) {
							strAngle = (isMinus ? "W" : "E") + strAngle;
							isMinus = false;
						} else if (mode == eBlMode.BLMODE_B) {
							strAngle = (isMinus ? "S" : "N") + strAngle;
							isMinus = false;
						}
					}
                    else
                    {
                        // The packed degree.minutesseconds form removes the point from the
                        // seconds, so their digits come right after the two minute digits;
                        // toValue's FENMIAO branch splits them back by factors of 100.
                        miaoString = miaoString.Replace(".", "");
                        strAngle = StringFunction.valueOf("{0:D}.{1:D2}{2}", (int) dDu, (int)dTempDu, miaoString);
                    }
                }
                break;
            case eAngleFormatType.FORMAT_ANGLE_DECIMAL_DU:
                strAngle = StringFunction.valueOf(dAngle, nDecimalDigits + 4);
                break;
            case eAngleFormatType.FORMAT_ANGLE_MIAO:
                strAngle = StringFunction.valueOf(dAngle * 3600.0, nDecimalDigits);
                break;
            case eAngleFormatType.FORMAT_ANGLE_RADIAN:
                strAngle = StringFunction.valueOf((dAngle * Math.PI / 180.0), nDecimalDigits + 6);
                break;
            default:
                break;
        }
        // isMinus is still set only for a negative angle that was not already labelled W or S.
        if (isMinus)
        {
            strAngle = StringFunction.format("-{0}",strAngle);
        }
        return strAngle;
    }

    /**
     * 将格式化字符串的角度值换算为double存储形式
     * 以度点分秒的格式为主，当值为度点分秒时精确到0.01“，其余格式精确到0.0001°
     *
     * @param strAngleString
     * @return
     */
    public double toValue(String strAngleString)
    {
        // A null or empty string gives 0.
        double dAngle = 0;
        if (strAngleString == null || strAngleString.Length == 0)
            return dAngle;

        bool bMinus = false;
        // A leading '-' is taken off here and put back on the final value at the end, whatever the
        // format.
        if (strAngleString[0] == '-')
        {
            bMinus = true;
            strAngleString = strAngleString.Substring(1);
        }

        switch (mAngleFormatType)
        {
            case eAngleFormatType.FORMAT_ANGLE_DU_FENMIAO:
                {
                    double dDu = 0.0;
                    double dFen = 0.0;
                    double dMiao1 = 0.0;
                    double dResult = 0.0;
                    // The packed value is read as ddd.mmss plus hundredths of a second. Example:
                    // 30.3045 gives 30°, 30′, 45″ and 30 + 30/60 + 45/3600 = 30.5125. Any value
                    // within 1e-9 of zero stays 0.
                    double dValue = CommonFunction.parseDouble(strAngleString);
                    if (Math.Abs(dValue) > 0.000000001)
                    {
                        // The 1e-12 nudge before each truncation stops a product such as 0.45 ×
                        // 100 that comes out as 44.999… from losing a unit.
                        dDu = (int)(dValue + 0.000000000001);
                        double dRemainder = dValue + 0.000000000001 - dDu;
                        dRemainder = 100.0 * dRemainder;
                        dFen = (int)(dRemainder + 0.000000000001);
                        dRemainder = dRemainder + 0.000000000001 - dFen;
                        dRemainder = 100.0 * dRemainder;
                        dMiao1 = (int)(dRemainder + 0.000000000001);
                        dRemainder = dRemainder + 0.000000000001 - dMiao1;
                        dRemainder = 100.0 * dRemainder;

                        // Digits after the seconds are hundredths of a second, which is why they
                        // are divided by 360000.
                        dResult = dDu + dFen / 60 + dMiao1 / 3600 + dRemainder / 360000;
                    }
                    dAngle = dResult;
                }
                break;
            case eAngleFormatType.FORMAT_ANGLE_DU_FEN_MIAO_COLON:
            case eAngleFormatType.FORMAT_ANGLE_DU_FEN_MIAO_UNIT:
            case eAngleFormatType.FORMAT_ANGLE_DU_FEN_MIAO_dms:
                {
                    if (mAngleFormatType == eAngleFormatType.FORMAT_ANGLE_DU_FEN_MIAO_UNIT)
                    {
                        // The unit signs and the d/m/s letters become colons, so every
                        // degree-minute-second form parses the same way as the colon form.
                        strAngleString = strAngleString.Replace("°", ":");
                        strAngleString = strAngleString.Replace("′", ":");
                        strAngleString = strAngleString.Replace("″", "");
                    } else if (mAngleFormatType == eAngleFormatType.FORMAT_ANGLE_DU_FEN_MIAO_dms) {
						strAngleString = strAngleString.Replace("d", ":");
						strAngleString = strAngleString.Replace("m", ":");
						strAngleString = strAngleString.Replace("s", "");
					}
                    // W and S become a minus sign and E and N are dropped, so "W120°30′00″" ends
                    // up as "-120:30:00".
                    strAngleString = strAngleString.Replace("W", "-");
					strAngleString = strAngleString.Replace("S", "-");
					strAngleString = strAngleString.Replace("E", "");
					strAngleString = strAngleString.Replace("N", "");
					String strDu = "";
					String strFen = "";
					String strMiao = "";
                    String[] strings = strAngleString.Split(':');
                    if (strings.Length >= 1)
                        strDu = strings[0];
                    if (strings.Length >= 2)
                        strFen = strings[1];
                    if (strings.Length >= 3)
                        strMiao = strings[2];
                    
                    // When the degree part is negative, minutes and seconds are subtracted so that
                    // they add to its magnitude: "-30:30:00" gives -30.5 and not -29.5.
                    if (strDu.IndexOf('-') >= 0) {
						dAngle = CommonFunction.parseDouble(strDu) - CommonFunction.parseDouble(strFen) / 60 - CommonFunction.parseDouble(strMiao) / 3600;
					} else {
						dAngle = CommonFunction.parseDouble(strDu) + CommonFunction.parseDouble(strFen) / 60 + CommonFunction.parseDouble(strMiao) / 3600;
					}
                }
                break;
            case eAngleFormatType.FORMAT_ANGLE_DECIMAL_DU://度
                dAngle = CommonFunction.parseDouble(strAngleString);
                break;
            case eAngleFormatType.FORMAT_ANGLE_MIAO:
                dAngle = CommonFunction.parseDouble(strAngleString) / 3600.0;
                break;
            case eAngleFormatType.FORMAT_ANGLE_RADIAN:
                dAngle = CommonFunction.parseDouble(strAngleString) * 180.0 / Math.PI;
                break;
            default:
                break;

        }
        if (bMinus)
        {
            dAngle *= -1;
        }

        return dAngle;
    }

    /**
     * 获取当前角度展示格式的描述信息
     *
     * @return
     */
    public String getTitle()
    {
        // The decimal-degree, seconds and d/m/s formats have no case of their own and fall through
        // to the plain "度" label.
        switch (mAngleFormatType)
        {
            case eAngleFormatType.FORMAT_ANGLE_DU_FEN_MIAO_COLON:
                return (LanguageManage.getString("string_angle_format_1", "度:分:秒"));
            case eAngleFormatType.FORMAT_ANGLE_DU_FEN_MIAO_UNIT:
                return (LanguageManage.getString("string_angle_format_2", "度°分′秒″"));
            case eAngleFormatType.FORMAT_ANGLE_RADIAN:
                return (LanguageManage.getString("string_angle_format_5", "弧度"));
            case eAngleFormatType.FORMAT_ANGLE_DU_FENMIAO:
                return (LanguageManage.getString("string_angle_format_0", "度.分秒"));
        }
        return (LanguageManage.getString("string_angle_format_3", "度"));
    }

    /// <summary>
    /// Decimal degrees need 4 extra digits and radians 5; every other format needs none.
    /// </summary>
    public int getAddDigit()
    {
        //角度需要多显示的小数点位数
        switch (mAngleFormatType)
        {
            case eAngleFormatType.FORMAT_ANGLE_DECIMAL_DU:
                return 4;
            case eAngleFormatType.FORMAT_ANGLE_RADIAN:
                return 5;
        }
        return 0;
    }
}
