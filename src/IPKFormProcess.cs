/*
 * Judges one inspected unit and builds the short reply string that reports the verdict, logging
 * the reason for each failure. ProcessResultFlexible reads measurements from
 * m_VPIPK.CurrentDieInfo and m_VPIPK.Calibration and compares them with limits on SMIPK and its
 * current template. It then walks the categories in SMIPK.FCList in list order and stops once a
 * category has written a status letter. Letters collect in m_sbStatus, and the first one becomes
 * the reply code, while SMIPK.CurrentDieResult carries the matching category. Dry-run production
 * units return early, and one customer code gets extra fixed-width eight-digit measurement fields.
 * SMIPK.PreviousUnitResult carries the verdict to the next call so an I/O retry can take back an
 * earlier OK count.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Euresys.Open_eVision_1_2;
using System.IO;   // For File
using VisionCommon.Interface;
using Common;
using System.Drawing;
using VisionCommon;
namespace IPK
{
    public partial class IPKForm : Form, IVisionModule
    {
        #region Method Spare <ProcessResult>

        /// <summary>
        /// Returns the reply for the current unit. It has side effects on shared state:
        /// SMIPK.CurrentDieResult, SMIPK.PreviousUnitResult, the side-accumulation flags,
        /// m_strStatus and several CurrentDieInfo fields. It also sends status messages for every
        /// failure it reports. The reply is "05" or "30", then one status letter, then "Y". With
        /// die info enabled for one customer code, a sign and a run of eight-digit fields follow,
        /// closed by "Z". For example, a passing standard unit returns "05PY", and a red-zone chip
        /// on a standalone setup returns "30HY".
        /// </summary>
        public string ProcessResultFlexible()
        {
            // Holds the number printed in an accumulated-chip message. In the percent branch it is
            // a fraction clamped to 1. In the micron branch it is a length in um.
            float fTemp = 0;
            // These flags gather the separate contamination tests (area, area percentage, width,
            // length). One combined test then decides the failure, and the messages name which
            // tests tripped. They are locals, so each call starts with all of them false.
            bool IsContamWidthFail = false;
            bool IsContamLengthFail = false;
            bool IsContamAreaFail = false;
            // The four side-accumulation flags live on SMIPK and are reset here, so they describe
            // only this unit. Each is set only when that side's accumulated chip length fails in
            // the red-zone case.
            SMIPK.bIsFailTopAccum = false;
            SMIPK.bIsFailLeftAccum = false;
            SMIPK.bIsFailRightAccum = false;
            SMIPK.bIsFailDownAccum = false;
            // These are the white-contamination counterparts of the contamination flags above.
            // They are used only by the Adhesive case.
            bool IsCWAreaFail = false;
            bool IsCWWidthFail = false;
            bool IsCWLengthFail = false;

            // For ZENVOTRA with die info enabled, every reply field is first set to eight zeros. A
            // dry-run reply or a field that is never measured then goes out as "00000000" rather
            // than as the previous unit's value.
            if (SMMain.CustomerCode == "ZENVOTRA" && SMMain.IsWinsockSendDieInfo)
            {
                m_strDieWidth = m_strDieHeight = m_strDieAngle = m_strChipInDepth = m_strChipInLength = "00000000";
                m_strDieAngleSign = "P";
                m_strCornerChipSize = m_strInnerLengthADepth = m_strInnerLengthALength = m_strInnerLengthAAccumLength = m_strInnerLengthBDepth = m_strInnerLengthBLength = m_strInnerLengthBAccumLength = m_strInnerLengthCDepth = m_strInnerLengthCLength = m_strInnerLengthCAccumLength = "00000000";         
            }

            // Setting Length to 0 empties the builder so it can be reused without a new
            // allocation. m_strStatus is cleared here and is not written again until after the
            // category loop.
            m_sbStatus.Length = 0;
            m_strStatus = "";
            // NG is the starting verdict. It stays NG unless a later step sets a specific
            // category, an OK or an edge fail.
            SMIPK.CurrentDieResult = VisionCategory.NG;

            // On an I/O retry the same unit is judged again. If the previous attempt ended OK in
            // production mode, that OK is taken back through DecreaseYieldCounter before this
            // attempt is judged. This relies on PreviousUnitResult having been written by the
            // earlier call.
            if (SMIPK.m_IORetry == true && SMIPK.PreviousUnitResult == VisionCategory.OK)
            {
                if (SMMain.IsProductionMode)
                    DecreaseYieldCounter();
            }

            // A dry run returns a pass reply at once only in production mode. Outside production
            // mode a dry run falls through and the unit is inspected normally.
            if (SMMain.IsDryRun || SMIPK.IsDryRun)
            {
                if (SMMain.IsProductionMode)
                {
                    // The dry-run verdict is OK and is stored as PreviousUnitResult, so a retry on
                    // the next call sees an OK to take back.
                    SMIPK.CurrentDieResult = VisionCategory.OK;
                    SMIPK.PreviousUnitResult = SMIPK.CurrentDieResult;
                    // The measurement fields were just reset to "00000000" and the sign to "P", so
                    // this reply carries only zeros and never the previous unit's numbers.
                    if (SMMain.CustomerCode == "ZENVOTRA" && SMMain.IsWinsockSendDieInfo)
                    {
                        if (SMMain.isTurnOnExtraWinsock)
                        {
                            // This is the long layout: "05PY", the sign, then fifteen eight-digit
                            // fields and "Z". With every field eight characters long, that is 4 +
                            // 1 + 120 + 1 = 126 characters.
                            return string.Concat("05PY",
                                                  m_strDieAngleSign,
                                                  m_strDieAngle,
                                                  m_strDieWidth,
                                                  m_strDieHeight,
                                                  m_strChipInDepth,
                                                  m_strChipInLength,
                                                  m_strCornerChipSize,
                                                  m_strInnerLengthADepth,
                                                  m_strInnerLengthALength,
                                                  m_strInnerLengthAAccumLength,
                                                  m_strInnerLengthBDepth,
                                                  m_strInnerLengthBLength,
                                                  m_strInnerLengthBAccumLength,
                                                  m_strInnerLengthCDepth,
                                                  m_strInnerLengthCLength,
                                                  m_strInnerLengthCAccumLength,
                                                  "Z");
                        }
                        else
                        {
                            // This is the short layout: "05PY", the sign, then the angle, width,
                            // height, chip-in depth and chip-in length fields and "Z". That is 4 +
                            // 1 + 40 + 1 = 46 characters.
                            return string.Concat("05PY",
                                                  m_strDieAngleSign,
                                                  m_strDieAngle,
                                                  m_strDieWidth,
                                                  m_strDieHeight,
                                                  m_strChipInDepth,
                                                  m_strChipInLength,"Z");     
                        }
                    }
                    else
                    {
                        // The standalone setup uses the "30" prefix and all others "05". These are
                        // the same prefixes the live replies use at the end of the method.
                        if (SMMain.IsStandaloneIPK)
                            return "30PY";
                        else
                            return "05PY";
                    }
                }
            }


            // This encodes the measured die geometry into eight-digit fields before any failure is
            // decided. If the unit later ends with an "E" or "F" status, the geometry fields are
            // zeroed again.
            if (SMMain.CustomerCode == "ZENVOTRA" && SMMain.IsWinsockSendDieInfo)
            {
                // Pixels times um per pixel, divided by 1000 and times 100000, gives the field
                // value. For example, a width of 400 px at 2.5 um/px is 1000 um. Dividing by 1000
                // gives 1, and multiplying by 100000 gives 100000, written as "00100000".
                // Math.Round rounds a midpoint to the even neighbour.
                m_strDieWidth = Math.Round((m_VPIPK.CurrentDieInfo.Size.Width * m_VPIPK.Calibration.PixelWidth_um / 1000 * 100000)).ToString("00000000");
                m_strDieHeight = Math.Round((m_VPIPK.CurrentDieInfo.Size.Height * m_VPIPK.Calibration.PixelHeight_um / 1000 * 100000)).ToString("00000000");
                // A zero angle counts as positive, so only a strictly negative angle gets "N".
                if (m_VPIPK.CurrentDieInfo.Angle >= 0.0f)
                {
                    m_strDieAngleSign = "P";
                }
                else
                {
                    m_strDieAngleSign = "N";
                }
                // The sign is carried separately, so the magnitude is encoded. For example,
                // -1.234567 becomes "N", and 1.234567 × 100000 = 123456.7 rounds to 123457,
                // written as "00123457".
                m_strDieAngle = Math.Round(Math.Abs((m_VPIPK.CurrentDieInfo.Angle) * 100000)).ToString("00000000");
                // Depth and length are scaled by 100 and rounded. For example, 3.125 gives 312.5,
                // which rounds to the even neighbour 312, written as "00000312".
                m_strChipInDepth = Math.Round((m_VPIPK.CurrentDieInfo.ChipInDepth * 100)).ToString("00000000");
                m_strChipInLength = Math.Round((m_VPIPK.CurrentDieInfo.ChipInLength * 100)).ToString("00000000");
            }

            // The unit is judged empty only when three things hold: its match score is below the
            // pass score, CheckEmpty2 reports empty, and TNR bypass is off. The "E" this appends
            // makes the category loop exit on its first pass, so no category is checked for an
            // empty unit.
            if ((m_VPIPK.CurrentDieInfo.Score < SMIPK.m_fPassScore) && m_VPIPK.CheckEmpty2() && (!SMIPK.IsByPassTNR))
            {
                // m_bProdRetry selects the "(Retry)" wording. The same switch is used by most
                // category messages below.
                if (!SMIPK.m_bProdRetry)
                {
                    SMMain.SendStatusMsg(SMIPK.VisionName + " : Empty Fail. Template ." + (SMIPK.TemplateNo + 1));
                }
                else
                {
                    SMMain.SendStatusMsg(SMIPK.VisionName + "(Retry) : Empty Fail. Template ." + (SMIPK.TemplateNo + 1));
                }
                m_sbStatus.Append("E");
                SMIPK.CurrentDieResult = VisionCategory.EMPTY_UNIT;
                RefreshEmptyPocket();
            }
            // For ALTALIX, CheckEmpty2 alone is enough, whatever the score. If the general test
            // above already matched, this appends a second "E", but the reply still starts with
            // "E" and the result is unchanged.
            if (SMMain.CustomerCode == "ALTALIX" && (m_VPIPK.CheckEmpty2()) && (!SMIPK.IsByPassTNR))
            {
                SMMain.SendStatusMsg(SMIPK.VisionName + " : Empty Fail. Template ." + (SMIPK.TemplateNo + 1));
                m_sbStatus.Append("E");
                SMIPK.CurrentDieResult = VisionCategory.EMPTY_UNIT;
                RefreshEmptyPocket();
            }

            // The order of SMIPK.FCList is the priority order. The first category that appends a
            // letter decides the reply letter and the result, because the next iteration exits.
            for (int i = 0; i < SMIPK.FCList.Count; i++)
            {
                // Once any letter is present, later categories are not evaluated at all. Their
                // messages and side effects, such as the corner-chip depth update, do not happen.
                if (m_sbStatus.Length != 0)
                    break;
                // Each list entry is cast to FailCategories. A value that matches no case reaches
                // default and is ignored.
                switch ((FailCategories)SMIPK.FCList[i])
                {
                    case FailCategories.Adhesive:
                        {
                            // White contamination area is CWArea pixels times the pixel width and
                            // height, in um². For example, 50 px at 2 × 2 um is 200 um². That
                            // exceeds a setting of 150 and flags an area fail. These flags are
                            // computed even when IsCheckAdhesive is off, but only acted on below
                            // when it is on.
                            if (SMIPK.IsCheckCWArea && m_VPIPK.CurrentDieInfo.CWArea * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um > SMIPK.Template[SMIPK.TemplateNo].CWAreaValue)
                            {
                                 IsCWAreaFail = true;                               
                            }
                            if (SMIPK.IsCheckCWAreaPctg)
                            {
                                // This is contamination area as a percentage of die area, and the
                                // pixel sizes cancel out. The setting is truncated to a whole
                                // number first. For example, 20 px on a 100 × 100 px die is 0.2 %.
                                // That does not exceed a setting of 0.9, which acts as 0, so 0.2 >
                                // 0 fails.
                                if ((m_VPIPK.CurrentDieInfo.CWArea * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) / (m_VPIPK.CurrentDieInfo.Size.Width * m_VPIPK.CurrentDieInfo.Size.Height * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) * 100 > (int)SMIPK.Template[SMIPK.TemplateNo].CWAreaPctgValue)
                                {
                                    IsCWAreaFail = true;
                                }
                            }
                            // In the default "or" mode (bIsWhiteContamAnd false), width and length
                            // each fail on their own. Width uses the pixel width, and length uses
                            // the pixel height.
                            if ((SMIPK.IsCheckCWWidth) && (!SMIPK.bIsWhiteContamAnd) && m_VPIPK.CurrentDieInfo.CWWidth * m_VPIPK.Calibration.PixelWidth_um > SMIPK.Template[SMIPK.TemplateNo].CWWidthValue)
                            {
                                IsCWWidthFail = true;
                            }
                            if ((SMIPK.IsCheckCWLength) && (!SMIPK.bIsWhiteContamAnd) && m_VPIPK.CurrentDieInfo.CWLength * m_VPIPK.Calibration.PixelHeight_um > SMIPK.Template[SMIPK.TemplateNo].CWLengthValue)
                            {
                                IsCWLengthFail = true;
                            }
                            // In "and" mode, both checks must be enabled and both limits exceeded,
                            // and then both flags are set. For example, a width of 30 um against
                            // 25 and a length of 20 um against 25 sets neither flag.
                            if ((SMIPK.IsCheckCWWidth && SMIPK.IsCheckCWLength) && (SMIPK.bIsWhiteContamAnd) && m_VPIPK.CurrentDieInfo.CWWidth * m_VPIPK.Calibration.PixelWidth_um > SMIPK.Template[SMIPK.TemplateNo].CWWidthValue && m_VPIPK.CurrentDieInfo.CWLength * m_VPIPK.Calibration.PixelHeight_um > SMIPK.Template[SMIPK.TemplateNo].CWLengthValue)
                            {
                                IsCWWidthFail = true;
                                IsCWLengthFail = true;
                            }
                            // This is the only place the white-contamination flags turn into a
                            // failure. It needs IsCheckAdhesive and no TNR bypass. Each tripped
                            // test then gets its own message.
                            if ((SMIPK.IsCheckAdhesive) && (IsCWAreaFail || IsCWWidthFail || IsCWLengthFail) && (!SMIPK.IsByPassTNR))
                            {

                                if (m_sbStatus.Length == 0)
                                {
                                    if (SMIPK.IsCheckCWArea)
                                    {
                                        if (IsCWAreaFail)
                                        {
                                            // The logged area is truncated to a whole number by
                                            // the int cast.
                                            SMMain.SendStatusMsg(String.Format(SMIPK.VisionName + " : Adhesive/Contamination (White) Fail. Template {0}. Current Die Contam (White) : {1}um², Setting Contam (White) : {2}um²", SMIPK.TemplateNo + 1, (int)(m_VPIPK.CurrentDieInfo.CWArea * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um), SMIPK.Template[SMIPK.TemplateNo].CWAreaValue));
                                        }
                                    }
                                    if (SMIPK.IsCheckCWWidth)
                                    {
                                        if (IsCWWidthFail)
                                        {
                                            SMMain.SendStatusMsg(String.Format(SMIPK.VisionName + " : Adhesive/Contamination (White) Fail. Current Die Contam (White) Width: {0}um, Setting Contam (White) Width: {1}um", (int)(m_VPIPK.CurrentDieInfo.CWWidth * m_VPIPK.Calibration.PixelWidth_um), SMIPK.Template[SMIPK.TemplateNo].CWWidthValue.ToString()));
                                        }
                                    }
                                    if (SMIPK.IsCheckCWLength)
                                    {
                                        if (IsCWLengthFail)
                                        {
                                            SMMain.SendStatusMsg(String.Format(SMIPK.VisionName + " : Adhesive/Contamination (White) Fail. Current Die Contam (White) Length: {0}um, Setting Contam (White) Length: {1}um", (int)(m_VPIPK.CurrentDieInfo.CWLength * m_VPIPK.Calibration.PixelWidth_um), (SMIPK.Template[SMIPK.TemplateNo].CWLengthValue).ToString()));
                                        }
                                    }
                                    if (SMIPK.IsCheckCWAreaPctg)
                                    {
                                        if (IsCWAreaFail)
                                        {
                                            // The percentage is formatted with two decimals. The
                                            // setting is shown as stored, not truncated as in the
                                            // comparison.
                                            SMMain.SendStatusMsg(String.Format(SMIPK.VisionName + " : Adhesive/Contamination (White) Fail. Current Die Contam (White) Percentage: {0}%, Setting Contam (White) Percentage: {1}%", ((m_VPIPK.CurrentDieInfo.CWArea * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) / (m_VPIPK.CurrentDieInfo.Size.Width * m_VPIPK.CurrentDieInfo.Size.Height * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) * 100).ToString("0.00"), SMIPK.Template[SMIPK.TemplateNo].CWAreaPctgValue));
                                        }
                                    }

                                    // A white-contamination failure is recorded as
                                    // COMPONENT_SIZE_WIDTH_ERROR. Its reply letter "N" is the same
                                    // one the Contamination case uses.
                                    SMIPK.CurrentDieResult = VisionCategory.COMPONENT_SIZE_WIDTH_ERROR;
                                }
                                m_sbStatus.Append("N");
                            }
                        }
                        break;
                    case FailCategories.AngleDegree:
                        {
                            // The absolute angle is compared, so a tilt either way fails. For
                            // example, -2.30 with a pass angle of 2.00 fails. The message prints
                            // the signed value "-2.30˚".
                            if ((SMIPK.IsCheckAngle) && (Math.Abs(m_VPIPK.CurrentDieInfo.Angle) > SMIPK.m_fPassAngle) && (!SMIPK.IsByPassTNR))
                            {

                                if (m_sbStatus.Length == 0)
                                {
                                    if (!SMIPK.m_bProdRetry)
                                    {
                                        SMMain.SendStatusMsg(String.Format(SMIPK.VisionName + " : Angle Fail. Template {0}. Current Die Angle : {1}, Setting Angle : {2}", SMIPK.TemplateNo + 1, m_VPIPK.CurrentDieInfo.Angle.ToString("0.00˚"), SMIPK.m_fPassAngle.ToString("0.00˚")));
                                    }
                                    else
                                    {
                                        SMMain.SendStatusMsg(String.Format(SMIPK.VisionName + "(Retry) : Angle Fail. Template {0}. Current Die Angle : {1}, Setting Angle : {2}", SMIPK.TemplateNo + 1, m_VPIPK.CurrentDieInfo.Angle.ToString("0.00˚"), SMIPK.m_fPassAngle.ToString("0.00˚")));
                                    }
                                    SMIPK.CurrentDieResult = VisionCategory.UNIT_DIE;
                                }
                                // LANLETOR receives "T" for an angle failure; all others receive
                                // "F". "F" also makes later die-size, score and sub-ROI checks
                                // look for it in the status.
                                if (SMMain.CustomerCode == "LANLETOR")
                                {
                                    m_sbStatus.Append("T");
                                }
                                else
                                {
                                    m_sbStatus.Append("F");
                                }

                            }
                        }
                        break;
                    case FailCategories.RedZone:
                        {
                            // This first part needs the red-zone check on,
                            // CurrentDieInfo.IsChipInFail set, and no TNR bypass. The
                            // accumulated-length part below is tested separately.
                            if (((SMIPK.IsCheckRedZoneChip) && (m_VPIPK.CurrentDieInfo.IsChipInFail) && (!SMIPK.IsByPassTNR)))
                            {
                                if (m_sbStatus.Length == 0)
                                {
                                    SBGeneral.Length = 0;
                                    // IsRetestProcess selects the "(ReTest)" wording. The retest
                                    // branch sends no depth, length or area detail lines.
                                    if (!IsRetestProcess)
                                    {
                                        if (m_VPIPK.CurrentDieInfo.IsChipInFail)
                                        {
                                            SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Red Zone Chip Fail. Template " + (SMIPK.TemplateNo + 1));
                                            // Depth and length lines are sent only for that
                                            // machine type and only when the value is nonzero. The
                                            // area line follows the same nonzero rule for every
                                            // machine.
                                            if (SMMain.IsMachineMi30R)
                                            {
                                                if (m_VPIPK.CurrentDieInfo.ChipInDepth != 0)
                                                {
                                                    SMMain.SendStatusMsg("Chip Depth : " + m_VPIPK.CurrentDieInfo.ChipInDepth.ToString("0.00μm"));
                                                }
                                                if (m_VPIPK.CurrentDieInfo.ChipInLength != 0)
                                                {
                                                    SMMain.SendStatusMsg("Chip Length : " + m_VPIPK.CurrentDieInfo.ChipInLength.ToString("0.00μm"));
                                                }                                                
                                            }

                                            if (m_VPIPK.CurrentDieInfo.ChipInArea != 0)
                                            {
                                                SMMain.SendStatusMsg("Chip Area : " + m_VPIPK.CurrentDieInfo.ChipInArea.ToString("0.00μm²") + ", Setting Area = " + SMIPK.Template[SMIPK.TemplateNo].MinChipAreaValue);
                                            }
                                        }
                                        // GetInnerSideResult returns an integer pixel length per
                                        // die side. Each one is scaled by PixelWidth_um and
                                        // rounded to four decimals. For example, 37 px at 2.5
                                        // um/px prints as "92.5um".
                                        Dictionary<EDieSide, int> result = m_VPIPK.GetInnerSideResult();

                                        // These per-side lines only add detail to the log. They do
                                        // not change the letter or the result.
                                        if (SMIPK.IsCheckChipInnerLength)
                                        {
                                            foreach (KeyValuePair<EDieSide, int> pair in result)
                                            {
                                                double d = Math.Round(pair.Value * m_VPIPK.Calibration.PixelWidth_um, 4);

                                                if (pair.Key == EDieSide.eDieLeft)
                                                {
                                                    SMMain.SendStatusMsg(SMIPK.VisionName + " : Left Chip Inner Length Fail. Template " + (SMIPK.TemplateNo + 1) + " Measurement : " + d + "um");
                                                }
                                                else if (pair.Key == EDieSide.eDieDown)
                                                {
                                                    SMMain.SendStatusMsg(SMIPK.VisionName + " : Bottom Chip Inner Length Fail. Template " + (SMIPK.TemplateNo + 1) + " Measurement : " + d + "um");
                                                }
                                                else if (pair.Key == EDieSide.eDieUp)
                                                {
                                                    SMMain.SendStatusMsg(SMIPK.VisionName + " : Top Chip Inner Length Fail. Template " + (SMIPK.TemplateNo + 1) + " Measurement : " + d + "um");
                                                }
                                                else if (pair.Key == EDieSide.eDieRight)
                                                {
                                                    SMMain.SendStatusMsg(SMIPK.VisionName + " : Right Chip Inner Length Fail. Template " + (SMIPK.TemplateNo + 1) + " Measurement : " + d + "um");
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (m_VPIPK.CurrentDieInfo.IsChipInFail)
                                        {
                                            SMMain.SendStatusMsg(SMIPK.VisionFullName + "(ReTest) : Red Zone Chip Fail. Template " + (SMIPK.TemplateNo + 1));
                                        }

                                        Dictionary<EDieSide, int> result = m_VPIPK.GetInnerSideResult();

                                        if (SMIPK.IsCheckChipInnerLength)
                                        {
                                            foreach (KeyValuePair<EDieSide, int> pair in result)
                                            {
                                                double d = Math.Round(pair.Value * m_VPIPK.Calibration.PixelWidth_um, 4);

                                                if (pair.Key == EDieSide.eDieLeft)
                                                {
                                                    SMMain.SendStatusMsg(SMIPK.VisionName + "(ReTest) : Left Chip Inner Length Fail. Template " + (SMIPK.TemplateNo + 1) + " Measurement : " + d + "um");
                                                }
                                                else if (pair.Key == EDieSide.eDieDown)
                                                {
                                                    SMMain.SendStatusMsg(SMIPK.VisionName + "(ReTest) : Bottom Chip Inner Length Fail. Template " + (SMIPK.TemplateNo + 1) + " Measurement : " + d + "um");
                                                }
                                                else if (pair.Key == EDieSide.eDieUp)
                                                {
                                                    SMMain.SendStatusMsg(SMIPK.VisionName + "(ReTest) : Top Chip Inner Length Fail. Template " + (SMIPK.TemplateNo + 1) + " Measurement : " + d + "um");
                                                }
                                                else if (pair.Key == EDieSide.eDieRight)
                                                {
                                                    SMMain.SendStatusMsg(SMIPK.VisionName + "(ReTest) : Right Chip Inner Length Fail. Template " + (SMIPK.TemplateNo + 1) + " Measurement : " + d + "um");
                                                }
                                            }
                                        }
                                    }

                                    // REDZONE_CHIPOUT is set only while the status was still
                                    // empty, consistent with the other cases.
                                    if (m_VPIPK.CurrentDieInfo.IsChipInFail)
                                    {
                                        SMIPK.CurrentDieResult = VisionCategory.REDZONE_CHIPOUT;
                                    }
                                }
                                // GARRITOR receives "C" for a red-zone chip; all others receive
                                // "H".
                                if (SMMain.CustomerCode == "GARRITOR")
                                {
                                    m_sbStatus.Append("C");
                                }
                                else
                                {
                                    m_sbStatus.Append("H");
                                }
                            }

                            // The accumulated chip check needs five switches: the red-zone check,
                            // chip-with-unit-edge inspection, unit-edge use, no TNR bypass, and
                            // chip accumulation. Index 0 is top and 2 is down, both measured
                            // against width; index 1 is right and 3 is left, both against height.
                            // Each side is tested only while the status is still empty, so at most
                            // one "H" is added. The first failing side in the order top, right,
                            // down, left is the one reported. If the first part above already
                            // appended "H", none of the sides is tested.
                            if ((SMIPK.IsCheckRedZoneChip) && (SMMain.IsInspectChipWithUnitEdge) && (SMIPK.IsUseUnitEdge) && (!SMIPK.IsByPassTNR) && SMIPK.IsCheckChipAccum)
                            {
                                // A unit of "%" compares each side's accumulated length as a
                                // percentage of that side of the die. Any other unit compares a
                                // length in um.
                                if (SMIPK.ChipAccLengthUnit == "%")
                                {
                                    if (m_VPIPK.ChipAccumLength[0] / m_VPIPK.CurrentDieInfo.Size.Width * 100 > SMIPK.Template[SMIPK.TemplateNo].MinChipAccumValue && m_sbStatus.Length == 0)
                                    {
                                        SMIPK.bIsFailTopAccum = true;
                                        // fTemp is the fraction of the side, clamped to 1 so the
                                        // message never shows more than 100%. The "0.00%" format
                                        // multiplies by 100, so 0.3 prints as "30.00%".
                                        fTemp = (float)(m_VPIPK.ChipAccumLength[0] / m_VPIPK.CurrentDieInfo.Size.Width);
                                        if (fTemp > 1)
                                            fTemp = 1;
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Top Side Chip Fail. Chip Length Percentage = " + fTemp.ToString("0.00%"));
                                        SMIPK.CurrentDieResult = VisionCategory.REDZONE_CHIPOUT;
                                        m_sbStatus.Append("H");
                                    }

                                    if (m_VPIPK.ChipAccumLength[1] / m_VPIPK.CurrentDieInfo.Size.Height * 100 > SMIPK.Template[SMIPK.TemplateNo].MinChipAccumValue && m_sbStatus.Length == 0)
                                    {
                                        SMIPK.bIsFailRightAccum = true;
                                        fTemp = (float)(m_VPIPK.ChipAccumLength[1] / m_VPIPK.CurrentDieInfo.Size.Height);
                                        if (fTemp > 1)
                                            fTemp = 1;
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Right Side Chip Fail. Chip Length Percentage = " + fTemp.ToString("0.00%"));
                                        SMIPK.CurrentDieResult = VisionCategory.REDZONE_CHIPOUT;
                                        m_sbStatus.Append("H");
                                    }

                                    if (m_VPIPK.ChipAccumLength[2] / m_VPIPK.CurrentDieInfo.Size.Width * 100 > SMIPK.Template[SMIPK.TemplateNo].MinChipAccumValue && m_sbStatus.Length == 0)
                                    {
                                        SMIPK.bIsFailDownAccum = true;
                                        fTemp = (float)(m_VPIPK.ChipAccumLength[2] / m_VPIPK.CurrentDieInfo.Size.Width);
                                        if (fTemp > 1)
                                            fTemp = 1;
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Down Side Chip Fail. Chip Length Percentage = " + fTemp.ToString("0.00%"));
                                        SMIPK.CurrentDieResult = VisionCategory.REDZONE_CHIPOUT;
                                        m_sbStatus.Append("H");
                                    }

                                    if (m_VPIPK.ChipAccumLength[3] / m_VPIPK.CurrentDieInfo.Size.Height * 100 > SMIPK.Template[SMIPK.TemplateNo].MinChipAccumValue && m_sbStatus.Length == 0)
                                    {
                                        SMIPK.bIsFailLeftAccum = true;
                                        fTemp = (float)(m_VPIPK.ChipAccumLength[3] / m_VPIPK.CurrentDieInfo.Size.Height);
                                        if (fTemp > 1)
                                            fTemp = 1;
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Left Side Chip Fail. Chip Length Percentage = " + fTemp.ToString("0.00%"));
                                        SMIPK.CurrentDieResult = VisionCategory.REDZONE_CHIPOUT;
                                        m_sbStatus.Append("H");
                                    }
                                }
                                else
                                {
                                    // In microns, each side's accumulated pixels are scaled by the
                                    // matching pixel size. For example, 40 px × 2.5 um = 100 um
                                    // exceeds a setting of 80, and the message reads "100.00um".
                                    if (m_VPIPK.ChipAccumLength[0] * m_VPIPK.Calibration.PixelWidth_um > SMIPK.Template[SMIPK.TemplateNo].MinChipAccumValue && m_sbStatus.Length == 0)
                                    {
                                        SMIPK.bIsFailTopAccum = true;
                                        fTemp = (float)m_VPIPK.ChipAccumLength[0] * m_VPIPK.Calibration.PixelWidth_um;
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Top Side Chip Fail. Accumulative Chip Length = " + fTemp.ToString("0.00") + "um");
                                        SMIPK.CurrentDieResult = VisionCategory.REDZONE_CHIPOUT;
                                        m_sbStatus.Append("H");
                                    }

                                    // The right and left sides use PixelHeight_um, and the top and
                                    // down sides use PixelWidth_um. This matches the height and
                                    // width used in the percent branch.
                                    if (m_VPIPK.ChipAccumLength[1] * m_VPIPK.Calibration.PixelHeight_um > SMIPK.Template[SMIPK.TemplateNo].MinChipAccumValue && m_sbStatus.Length == 0)
                                    {
                                        SMIPK.bIsFailRightAccum = true;
                                        fTemp = (float)m_VPIPK.ChipAccumLength[1] * m_VPIPK.Calibration.PixelHeight_um;
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Right Side Chip Fail. Accumulative Chip Length = " + fTemp.ToString("0.00") + "um");
                                        SMIPK.CurrentDieResult = VisionCategory.REDZONE_CHIPOUT;
                                        m_sbStatus.Append("H");
                                    }

                                    if (m_VPIPK.ChipAccumLength[2] * m_VPIPK.Calibration.PixelWidth_um > SMIPK.Template[SMIPK.TemplateNo].MinChipAccumValue && m_sbStatus.Length == 0)
                                    {
                                        SMIPK.bIsFailDownAccum = true;
                                        fTemp = (float)m_VPIPK.ChipAccumLength[2] * m_VPIPK.Calibration.PixelWidth_um;
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Down Side Chip Fail. Accumulative Chip Length = " + fTemp.ToString("0.00") + "um");
                                        SMIPK.CurrentDieResult = VisionCategory.REDZONE_CHIPOUT;
                                        m_sbStatus.Append("H");
                                    }

                                    if (m_VPIPK.ChipAccumLength[3] * m_VPIPK.Calibration.PixelHeight_um > SMIPK.Template[SMIPK.TemplateNo].MinChipAccumValue && m_sbStatus.Length == 0)
                                    {
                                        SMIPK.bIsFailLeftAccum = true;
                                        fTemp = (float)m_VPIPK.ChipAccumLength[3] * m_VPIPK.Calibration.PixelHeight_um;
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Left Side Chip Fail. Accumulative Chip Length = " + fTemp.ToString("0.00") + "um");
                                        SMIPK.CurrentDieResult = VisionCategory.REDZONE_CHIPOUT;
                                        m_sbStatus.Append("H");
                                    }
                                }
                            }
                        }
                        break;
                    case FailCategories.YellowZone:
                        {
                            // A yellow-zone failure uses the same "H" letter as the red zone, but
                            // records YELLOWZONE_CHIPOUT as the result.
                            if ((SMIPK.IsCheckYellowZoneChip) && (m_VPIPK.CurrentDieInfo.IsChipOutFail) && (!m_strStatus.ToString().Contains("H")) && (!SMIPK.IsByPassTNR))
                            {
                                if (m_sbStatus.Length == 0)
                                {
                                    SMMain.SendStatusMsg(SMIPK.VisionName + " : Yellow Zone Chip Fail. Template " + (SMIPK.TemplateNo + 1));
                                    SMIPK.CurrentDieResult = VisionCategory.YELLOWZONE_CHIPOUT;
                                }
                                m_sbStatus.Append("H");
                            }
                        }
                        break;
                    case FailCategories.Contamination:
                        {
                            // The Contamination case mirrors Adhesive, using the Contam fields,
                            // the Contam settings and bIsContamAnd. Area is in um²: 200 px at 2 ×
                            // 2 um gives 800 um².
                            if (SMIPK.IsCheckContamArea && m_VPIPK.CurrentDieInfo.Contam * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um > SMIPK.Template[SMIPK.TemplateNo].ContamValue)
                            {
                                IsContamAreaFail = true;
                            }
                            if (SMIPK.IsCheckContamAreaPctg)
                            {
                                // The percentage test truncates the setting to a whole number. For
                                // example, 800 um² on a 200 × 200 um die is 2 %. That exceeds a
                                // setting of 1.5, which acts as 1.
                                if ((m_VPIPK.CurrentDieInfo.Contam * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) / (m_VPIPK.CurrentDieInfo.Size.Width * m_VPIPK.CurrentDieInfo.Size.Height * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) * 100 > (int)SMIPK.Template[SMIPK.TemplateNo].ContamPctgValue)
                                {
                                    IsContamAreaFail = true;
                                }
                            }
                            if ((SMIPK.IsCheckContamWidth) && (!SMIPK.bIsContamAnd) && m_VPIPK.CurrentDieInfo.ContamWidth * m_VPIPK.Calibration.PixelWidth_um > SMIPK.Template[SMIPK.TemplateNo].ContamWidthValue)
                            {
                                IsContamWidthFail = true;
                            }
                            if ((SMIPK.IsCheckContamLength) && (!SMIPK.bIsContamAnd) && m_VPIPK.CurrentDieInfo.ContamLength * m_VPIPK.Calibration.PixelHeight_um > SMIPK.Template[SMIPK.TemplateNo].ContamLengthValue)
                            {
                                IsContamLengthFail = true;
                            }
                            // In "and" mode, width and length fail only together, and both checks
                            // must be enabled. In "or" mode the two tests above decide each one
                            // separately.
                            if ((SMIPK.IsCheckContamWidth && SMIPK.IsCheckContamLength) && (SMIPK.bIsContamAnd) && m_VPIPK.CurrentDieInfo.ContamWidth * m_VPIPK.Calibration.PixelWidth_um > SMIPK.Template[SMIPK.TemplateNo].ContamWidthValue && m_VPIPK.CurrentDieInfo.ContamLength * m_VPIPK.Calibration.PixelHeight_um > SMIPK.Template[SMIPK.TemplateNo].ContamLengthValue)
                            {
                                IsContamWidthFail = true;
                                IsContamLengthFail = true;
                            }

                            if ((SMIPK.IsCheckContam) && (IsContamAreaFail || IsContamWidthFail || IsContamLengthFail) && (!SMIPK.IsByPassTNR))
                            {
                                if (m_sbStatus.Length == 0)
                                {
                                    // Outside a production retry, each tripped test is logged
                                    // separately. On a retry only the area line is sent, whichever
                                    // test tripped.
                                    if (!SMIPK.m_bProdRetry)
                                    {
                                        if (SMIPK.IsCheckContamArea)
                                        {
                                            if (IsContamAreaFail)
                                            {
                                                SMMain.SendStatusMsg(String.Format(SMIPK.VisionName + " : Contamination Fail. Template {0}. Current Die Contamination : {1}um², Setting Contamination : {2}um²", SMIPK.TemplateNo + 1, (int)(m_VPIPK.CurrentDieInfo.Contam * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um), SMIPK.Template[SMIPK.TemplateNo].ContamValue));
                                            }
                                        }
                                        if (SMIPK.IsCheckContamWidth)
                                        {
                                            if (IsContamWidthFail)
                                            {
                                                SMMain.SendStatusMsg(String.Format(SMIPK.VisionName + " : Contamination Fail. Current Die Contamination Width: {0}um, Setting Contamination Width: {1}um", ((int)(m_VPIPK.CurrentDieInfo.ContamWidth * m_VPIPK.Calibration.PixelWidth_um)), (SMIPK.Template[SMIPK.TemplateNo].ContamWidthValue).ToString()));
                                            }
                                        }
                                        if (SMIPK.IsCheckContamLength)
                                        {
                                            if (IsContamLengthFail)
                                            {
                                                SMMain.SendStatusMsg(String.Format(SMIPK.VisionName + " : Contamination Fail. Current Die Contamination Length: {0}um, Setting Contamination Length: {1}um", ((int)(m_VPIPK.CurrentDieInfo.ContamLength * m_VPIPK.Calibration.PixelWidth_um)), (SMIPK.Template[SMIPK.TemplateNo].ContamLengthValue).ToString()));
                                            }
                                        }
                                        // The percentage uses the same formula in both messages.
                                        // IsAddUpTotalContamArea only changes the wording between
                                        // "Biggest" and "Total".
                                        if ((SMIPK.IsCheckContamAreaPctg) && (IsContamAreaFail == true) && (SMIPK.IsAddUpTotalContamArea == false))
                                        {
                                            SMMain.SendStatusMsg(String.Format(SMIPK.VisionName + " : Contamination Fail. Current Die Biggest Contamination Percentage: {0}%, Setting Contamination : {1}%", ((m_VPIPK.CurrentDieInfo.Contam * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) / (m_VPIPK.CurrentDieInfo.Size.Width * m_VPIPK.CurrentDieInfo.Size.Height * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) * 100).ToString("0.00"), SMIPK.Template[SMIPK.TemplateNo].ContamPctgValue));
                                        }
                                        else if ((SMIPK.IsCheckContamAreaPctg) && ((IsContamAreaFail == true) && (SMIPK.IsAddUpTotalContamArea == true)))
                                        {
                                            SMMain.SendStatusMsg(String.Format(SMIPK.VisionName + " : Contamination Fail. Current Die Total Contamination Percentage: {0}%, Setting Contamination : {1}%", ((m_VPIPK.CurrentDieInfo.Contam * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) / (m_VPIPK.CurrentDieInfo.Size.Width * m_VPIPK.CurrentDieInfo.Size.Height * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) * 100).ToString("0.00"), SMIPK.Template[SMIPK.TemplateNo].ContamPctgValue));
                                        }
                                    }
                                    else
                                    {
                                        SMMain.SendStatusMsg(String.Format(SMIPK.VisionName + "(Retry) : Contamination Fail. Template {0}. Current Die Contamination : {1}um², Setting Contamination : {2}um²", SMIPK.TemplateNo + 1, (int)(m_VPIPK.CurrentDieInfo.Contam * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um), SMIPK.Template[SMIPK.TemplateNo].ContamValue));
                                    }
                                    SMIPK.CurrentDieResult = VisionCategory.CONTAMINATION;
                                }
                                m_sbStatus.Append("N");
                            }
                        }
                        break;
                    case FailCategories.CornerChip:
                        {
                            // The corner-chip check does not test IsByPassTNR, unlike most
                            // categories. "H" and CORNER_CHIPOUT follow whenever
                            // CurrentDieInfo.IsCornerChipFail is set. IsFailCornerChip and
                            // FailCornerChipEdgeDepth are indexed 0 top-left, 1 top-right, 2
                            // bottom-left, 3 bottom-right, as the messages name them.
                            if ((SMIPK.IsCheckCornerChip1) && (!m_strStatus.Contains("H")))
                            {
                                if (m_VPIPK.CurrentDieInfo.IsCornerChipFail)
                                {
                                    if (m_sbStatus.Length == 0)
                                    {
                                        if (!IsRetestProcess)
                                        {
                                            if (m_VPIPK.CurrentDieInfo.IsFailCornerChip[0])
                                            {
                                                SMMain.SendStatusMsg(SMIPK.VisionName + " : Top Left Corner Chip Fail. Template " + (SMIPK.TemplateNo + 1) + ".Fail Edge Depth : " + m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[0].ToString("0.00um") + ", Setting Max Edge Depth : " + SMIPK.fSettingMaxEdgeDepth.ToString("0.00um"));
                                            }
                                            if (m_VPIPK.CurrentDieInfo.IsFailCornerChip[1])
                                            {
                                                SMMain.SendStatusMsg(SMIPK.VisionName + " : Top Right Corner Chip Fail. Template " + (SMIPK.TemplateNo + 1) + ".Fail Edge Depth : " + m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[1].ToString("0.00um") + ", Setting Max Edge Depth : " + SMIPK.fSettingMaxEdgeDepth.ToString("0.00um"));
                                            }
                                            if (m_VPIPK.CurrentDieInfo.IsFailCornerChip[2])
                                            {
                                                SMMain.SendStatusMsg(SMIPK.VisionName + " : Bottom Left Corner Chip Fail. Template " + (SMIPK.TemplateNo + 1) + ".Fail Edge Depth : " + m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[2].ToString("0.00um") + ", Setting Max Edge Depth : " + SMIPK.fSettingMaxEdgeDepth.ToString("0.00um"));
                                            }
                                            if ((m_VPIPK.CurrentDieInfo.IsFailCornerChip[3]) && (m_VPIPK.CurrentDieInfo.IsFailCornerChip[0]))
                                            {
                                                SMMain.SendStatusMsg(SMIPK.VisionName + " : Top Left Corner Chip Fail. Template " + (SMIPK.TemplateNo + 1) + ".Fail Edge Depth : " + m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[0].ToString("0.00um") + ", Setting Max Edge Depth : " + SMIPK.fSettingMaxEdgeDepth.ToString("0.00um"));
                                                // The corner depth is encoded times 100 in eight
                                                // digits. For example, 12.5 um gives 1250, written
                                                // as "00001250".
                                                m_strCornerChipSize = (m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[0] * 100).ToString("00000000");
                                            }

                                            // Each later matching corner overwrites
                                            // m_strCornerChipSize. The depth that remains belongs
                                            // to the highest-numbered failing corner.
                                            if (m_VPIPK.CurrentDieInfo.IsFailCornerChip[1])
                                            {
                                                SMMain.SendStatusMsg(SMIPK.VisionName + " : Top Right Corner Chip Fail. Template " + (SMIPK.TemplateNo + 1) + ".Fail Edge Depth : " + m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[1].ToString("0.00um") + ", Setting Max Edge Depth : " + SMIPK.fSettingMaxEdgeDepth.ToString("0.00um"));
                                                m_strCornerChipSize = (m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[1] * 100).ToString("00000000");
                                            }
                                            if (m_VPIPK.CurrentDieInfo.IsFailCornerChip[2])
                                            {
                                                SMMain.SendStatusMsg(SMIPK.VisionName + " : Bottom Left Corner Chip Fail. Template " + (SMIPK.TemplateNo + 1) + ".Fail Edge Depth : " + m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[2].ToString("0.00um") + ", Setting Max Edge Depth : " + SMIPK.fSettingMaxEdgeDepth.ToString("0.00um"));
                                                m_strCornerChipSize = (m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[2] * 100).ToString("00000000");
                                            }
                                            if (m_VPIPK.CurrentDieInfo.IsFailCornerChip[3])
                                            {
                                                SMMain.SendStatusMsg(SMIPK.VisionName + " : Bottom Right Corner Chip Fail. Template " + (SMIPK.TemplateNo + 1) + ".Fail Edge Depth : " + m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[3].ToString("0.00um") + ", Setting Max Edge Depth : " + SMIPK.fSettingMaxEdgeDepth.ToString("0.00um"));
                                                m_strCornerChipSize = (m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[3] * 100).ToString("00000000");
                                            }
                                        }
                                        else
                                        {
                                            // In the retest branch, each failing corner is logged
                                            // once with the "(ReTest)" prefix and updates the size
                                            // field in the same way.
                                            if (m_VPIPK.CurrentDieInfo.IsFailCornerChip[0])
                                            {
                                                SMMain.SendStatusMsg(SMIPK.VisionName + "(ReTest) : Top Left Corner Chip Fail. Template " + (SMIPK.TemplateNo + 1) + ".Fail Edge Depth : " + m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[0].ToString("0.00um") + ", Setting Max Edge Depth : " + SMIPK.fSettingMaxEdgeDepth.ToString("0.00um"));
                                                m_strCornerChipSize = (m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[0] * 100).ToString("00000000");
                                            }
                                            if (m_VPIPK.CurrentDieInfo.IsFailCornerChip[1])
                                            {
                                                SMMain.SendStatusMsg(SMIPK.VisionName + "(ReTest) : Top Right Corner Chip Fail. Template " + (SMIPK.TemplateNo + 1) + ".Fail Edge Depth : " + m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[1].ToString("0.00um") + ", Setting Max Edge Depth : " + SMIPK.fSettingMaxEdgeDepth.ToString("0.00um"));
                                                m_strCornerChipSize = (m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[1] * 100).ToString("00000000");
                                            }
                                            if (m_VPIPK.CurrentDieInfo.IsFailCornerChip[2])
                                            {
                                                SMMain.SendStatusMsg(SMIPK.VisionName + "(ReTest) : Bottom Left Corner Chip Fail. Template " + (SMIPK.TemplateNo + 1) + ".Fail Edge Depth : " + m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[2].ToString("0.00um") + ", Setting Max Edge Depth : " + SMIPK.fSettingMaxEdgeDepth.ToString("0.00um"));
                                                m_strCornerChipSize = (m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[2] * 100).ToString("00000000");
                                            }
                                            if (m_VPIPK.CurrentDieInfo.IsFailCornerChip[3])
                                            {
                                                SMMain.SendStatusMsg(SMIPK.VisionName + "(ReTest) : Bottom Right Corner Chip Fail. Template " + (SMIPK.TemplateNo + 1) + ".Fail Edge Depth : " + m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[3].ToString("0.00um") + ", Setting Max Edge Depth : " + SMIPK.fSettingMaxEdgeDepth.ToString("0.00um"));
                                                m_strCornerChipSize = (m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[3] * 100).ToString("00000000");
                                            }
                                        }

                                        // This takes the deepest corner. It starts at zero, so
                                        // non-positive depths are ignored and an all-zero array
                                        // leaves 0. For example, depths 0, 12.5, 8 and 0 give
                                        // 12.5.
                                        float fMaxCornerEdge = 0.0f;
                                        for (int c = 0; c < 4; c++)
                                        {
                                            if (m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[c] > fMaxCornerEdge)
                                            {
                                                fMaxCornerEdge = m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[c];
                                            }
                                        }

                                        // The largest corner depth is stored as the chip depth and
                                        // the length is set to zero. The ZENVOTRA fields were
                                        // built before the loop and do not pick this up.
                                        m_VPIPK.CurrentDieInfo.ChipInDepth = fMaxCornerEdge;
                                        m_VPIPK.CurrentDieInfo.ChipInLength = 0;

                                        SMIPK.CurrentDieResult = VisionCategory.CORNER_CHIPOUT;
                                    }
                                    m_sbStatus.Append("H");
                                }
                            }
                        }
                        break;
                    case FailCategories.Crack:
                        {
                            // Crack length is pixels times PixelWidth_um. For example, 30 px × 2.5
                            // = 75 um exceeds a setting of 60 and fails. The message prints the
                            // truncated value 75.
                            if ((SMIPK.IsCheckCrack) && (m_VPIPK.CurrentDieInfo.Crack * m_VPIPK.Calibration.PixelWidth_um > SMIPK.Template[SMIPK.TemplateNo].CrackValue) && (!SMIPK.IsByPassTNR))
                            {
                                if (m_sbStatus.Length == 0)
                                {
                                    if (!SMIPK.m_bProdRetry)
                                    {
                                        SMMain.SendStatusMsg(String.Format(SMIPK.VisionName + " : Crack Fail. Template {0}. Current Die Crack : {1}um, Setting Crack : {2}um", SMIPK.TemplateNo + 1, (int)(m_VPIPK.CurrentDieInfo.Crack * m_VPIPK.Calibration.PixelWidth_um), SMIPK.Template[SMIPK.TemplateNo].CrackValue));
                                    }
                                    else
                                    {
                                        SMMain.SendStatusMsg(String.Format(SMIPK.VisionName + "(Retry) : Crack Fail. Template {0}. Current Die Crack : {1}um, Setting Crack : {2}um", SMIPK.TemplateNo + 1, (int)(m_VPIPK.CurrentDieInfo.Crack * m_VPIPK.Calibration.PixelWidth_um), SMIPK.Template[SMIPK.TemplateNo].CrackValue));
                                    }
                                    SMIPK.CurrentDieResult = VisionCategory.CRACK;
                                }
                                m_sbStatus.Append("K");
                            }
                        }
                        break;
                    case FailCategories.DieSize:
                        {
                            // m_dWidth and m_dHeight are signed deviations from the nominal size
                            // in um, kept in fields. For example, 400 px × 2.5 = 1000 um against a
                            // nominal 980 gives +20.
                            m_dWidth = (m_VPIPK.CurrentDieInfo.Size.Width * m_VPIPK.Calibration.PixelWidth_um) - SMMain.fDieWidth;
                            m_dHeight = (m_VPIPK.CurrentDieInfo.Size.Height * m_VPIPK.Calibration.PixelHeight_um) - SMMain.fDieHeight;

                            // The tolerances are asymmetric. The max tolerance bounds oversize,
                            // and the min tolerance, given as a positive number, bounds undersize.
                            // For example, +20 against a max of 15 fails. A height deviation of
                            // -25 against a min of 20 fails because -25 < -20.
                            if (((m_dWidth > SMIPK.m_fMaxDieSizeTolerance)
                                || (m_dWidth < -SMIPK.m_fMinDieSizeTolerance)
                                || (m_dHeight > SMIPK.m_fMaxDieSizeTolerance)
                                || (m_dHeight < -SMIPK.m_fMinDieSizeTolerance))  && (SMIPK.IsCheckDieSize) && (!m_strStatus.Contains("F")) && (!SMIPK.IsByPassTNR))
                            {
                                if (m_sbStatus.Length == 0)
                                {
                                    // Width and height each produce at most one message, oversize
                                    // or undersize. When both are out of range, both are logged
                                    // under the one result.
                                    if (m_dWidth > SMIPK.m_fMaxDieSizeTolerance)
                                    {
                                        if (!SMIPK.m_bProdRetry)
                                        {
                                            SMMain.SendStatusMsg(String.Format(SMIPK.VisionName + " : Die Width Fail. Template {0}. Die Width = {1:F2}μm, Setting Width = {2:F2}μm, Max. Tolerance = {3:F2}μm", SMIPK.TemplateNo + 1, m_VPIPK.CurrentDieInfo.Size.Width * m_VPIPK.Calibration.PixelWidth_um, SMMain.fDieWidth, SMIPK.m_fMaxDieSizeTolerance));
                                        }
                                        else
                                        {
                                            SMMain.SendStatusMsg(String.Format(SMIPK.VisionName + "(Retry) : Die Width Fail. Template {0}. Die Width = {1:F2}μm, Setting Width = {2:F2}μm, Max. Tolerance = {3:F2}μm", SMIPK.TemplateNo + 1, m_VPIPK.CurrentDieInfo.Size.Width * m_VPIPK.Calibration.PixelWidth_um, SMMain.fDieWidth, SMIPK.m_fMaxDieSizeTolerance));
                                        }
                                    }
                                    else if (m_dWidth < -SMIPK.m_fMinDieSizeTolerance)
                                    {
                                        if (!SMIPK.m_bProdRetry)
                                        {
                                            SMMain.SendStatusMsg(String.Format(SMIPK.VisionName + " : Die Width Fail. Template {0}. Die Width = {1:F2}μm, Setting Width = {2:F2}μm, Min. Tolerance = {3:F2}μm", SMIPK.TemplateNo + 1, m_VPIPK.CurrentDieInfo.Size.Width * m_VPIPK.Calibration.PixelWidth_um, SMMain.fDieWidth, SMIPK.m_fMinDieSizeTolerance));
                                        }
                                        else
                                        {
                                            SMMain.SendStatusMsg(String.Format(SMIPK.VisionName + "(Retry) : Die Width Fail. Template {0}. Die Width = {1:F2}μm, Setting Width = {2:F2}μm, Min. Tolerance = {3:F2}μm", SMIPK.TemplateNo + 1, m_VPIPK.CurrentDieInfo.Size.Width * m_VPIPK.Calibration.PixelWidth_um, SMMain.fDieWidth, SMIPK.m_fMinDieSizeTolerance));
                                        }
                                    }
                                    if (m_dHeight > SMIPK.m_fMaxDieSizeTolerance)
                                    {
                                        if (!SMIPK.m_bProdRetry)
                                        {
                                            SMMain.SendStatusMsg(String.Format(SMIPK.VisionName + " : Die Height Fail. Template {0}. Die Height = {1:F2}μm, Setting Height = {2:F2}μm, Max. Tolerance = {3:F2}μm", SMIPK.TemplateNo + 1, m_VPIPK.CurrentDieInfo.Size.Height * m_VPIPK.Calibration.PixelHeight_um, SMMain.fDieHeight, SMIPK.m_fMaxDieSizeTolerance));
                                        }
                                        else
                                        {
                                            SMMain.SendStatusMsg(String.Format(SMIPK.VisionName + "(Retry) : Die Height Fail. Template {0}. Die Height = {1:F2}μm, Setting Height = {2:F2}μm, Max. Tolerance = {3:F2}μm", SMIPK.TemplateNo + 1, m_VPIPK.CurrentDieInfo.Size.Height * m_VPIPK.Calibration.PixelHeight_um, SMMain.fDieHeight, SMIPK.m_fMaxDieSizeTolerance));
                                        }
                                    }
                                    else if (m_dHeight < -SMIPK.m_fMinDieSizeTolerance)
                                    {
                                        if (!SMIPK.m_bProdRetry)
                                        {
                                            SMMain.SendStatusMsg(String.Format(SMIPK.VisionName + " : Die Height Fail. Template {0}. Die Height = {1:F2}μm, Setting Height = {2:F2}μm, Min. Tolerance = {3:F2}μm", SMIPK.TemplateNo + 1, m_VPIPK.CurrentDieInfo.Size.Height * m_VPIPK.Calibration.PixelHeight_um, SMMain.fDieHeight, SMIPK.m_fMinDieSizeTolerance));
                                        }
                                        else
                                        {
                                            SMMain.SendStatusMsg(String.Format(SMIPK.VisionName + "(Retry) : Die Height Fail. Template {0}. Die Height = {1:F2}μm, Setting Height = {2:F2}μm, Min. Tolerance = {3:F2}μm", SMIPK.TemplateNo + 1, m_VPIPK.CurrentDieInfo.Size.Height * m_VPIPK.Calibration.PixelHeight_um, SMMain.fDieHeight, SMIPK.m_fMinDieSizeTolerance));
                                        }
                                    }

                                    // Any size failure is recorded as COMPONENT_SIZE_LENGTH_ERROR,
                                    // whichever dimension failed.
                                    SMIPK.CurrentDieResult = VisionCategory.COMPONENT_SIZE_LENGTH_ERROR;
                                }
                                // SEM, QORVODZ and LANLETOR receive "Z" for a size failure; all
                                // others receive "F".
                                if (SMMain.CustomerCode == "SEM" || SMMain.CustomerCode == "QORVODZ" || SMMain.CustomerCode == "LANLETOR")
                                {
                                    m_sbStatus.Append("Z");
                                }
                                else
                                {
                                    m_sbStatus.Append("F");
                                }
                            }
                        }
                        break;
                    case FailCategories.Marking:
                        {
                            // This break leaves the switch only. The for loop goes on to the next
                            // category, with the status still empty.
                            if (SMIPK.isSubROIMatchMarkingPass)
                                break;
                            // This block is skipped for BRANEMEX and QORVODZ.
                            if ((SMMain.CustomerCode != "BRANEMEX") && (SMMain.CustomerCode != "QORVODZ"))
                            {
                                // Template index 4 only gets this debug line here. The second
                                // marking block below skips index 4 entirely.
                                if (SMIPK.TemplateNo == 4)
                                {
                                    SMMain.SendDebugMsg(SMIPK.VisionName + " : Match Sampling Template. Sampling Mode = " + SMIPK.IsSamplingMode.ToString());
                                }
                                if (SMIPK.IsMarkInspection)
                                {
                                    // An orientation failure clears m_IsNoMark. The no-mark test
                                    // just below needs it true, so the same pass never reports
                                    // both.
                                    if (SMIPK.IsCheckOrientation && (!m_VPIPK.IsOrientationPass))
                                    {
                                        m_IsNoMark = false;
                                        if (m_sbStatus.Length == 0)
                                        {
                                            SMMain.SendStatusMsg(SMIPK.VisionName + " : Template = " + (SMIPK.TemplateNo + 1) + " , Orientation Fail");
                                            SMIPK.CurrentDieResult = VisionCategory.ORIENTATION;
                                        }
                                        m_sbStatus.Append("M");
                                    }

                                    // The no-mark test runs only outside sampling mode. It adds
                                    // "X" and records NO_MARK_FOUND.
                                    if ((!SMIPK.IsSamplingMode) && (SMIPK.IsCheckNoMark && m_IsNoMark))
                                    {
                                        if (m_sbStatus.Length == 0)
                                        {
                                            SMMain.SendStatusMsg(SMIPK.VisionName + " : Match Sampling Template. No Mark Found.");
                                            SMIPK.CurrentDieResult = VisionCategory.NO_MARK_FOUND;
                                        }
                                        m_sbStatus.Append("X");
                                    }
                                }
                            }
                            if ((SMIPK.IsMarkInspection) && (!SMIPK.IsSamplingMode) && SMIPK.TemplateNo != 4)
                            {
                                // If the first marking block already appended a letter, this whole
                                // part is skipped. Orientation is therefore not reported twice.
                                if (m_sbStatus.Length == 0 && !SMIPK.IsByPassTNR)
                                {
                                    if (SMIPK.IsCheckOrientation && (!m_VPIPK.IsOrientationPass))
                                    {
                                        if (m_sbStatus.Length == 0)
                                        {
                                            if (!SMIPK.m_bProdRetry)
                                            {
                                                SMMain.SendStatusMsg(SMIPK.VisionName + " : Template = " + (SMIPK.TemplateNo + 1) + " , Orientation Fail");
                                            }
                                            else
                                            {
                                                SMMain.SendStatusMsg(SMIPK.VisionName + "(Retry) : Template = " + (SMIPK.TemplateNo + 1) + " , Orientation Fail");
                                            }
                                            SMIPK.CurrentDieResult = VisionCategory.ORIENTATION;
                                        }
                                        m_sbStatus.Append("M");
                                    }

                                    // For ALTALIX with mark-present checking, a low correlation
                                    // alone does not fail the unit. A character counts as missing
                                    // only when its sample location score is 20 or less.
                                    if (SMIPK.IsCheckMarkPresent && SMMain.CustomerCode == "ALTALIX")
                                    {
                                        // Each text and each of its characters is read into the
                                        // shared TempOcvChar. Its correlation is compared with
                                        // that character's MarkingCharDefaultTolerance at the
                                        // third index 6. Every missing character adds an "M" and a
                                        // message, but the result is set only once.
                                        for (int i1 = 0; i1 < SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.NumTexts; i1++)
                                        {
                                            for (int i2 = 0; i2 < SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetNumTextChars(i1); i2++)
                                            {
                                                SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextCharParameters(TempOcvChar, i1, i2);

                                                if (TempOcvChar.Correlation < SMIPK.Template[SMIPK.TemplateNo].MarkingCharDefaultTolerance[i1, i2, 6])
                                                {
                                                    // A negative correlation is clamped to zero on
                                                    // TempOcvChar. In this branch it does not affect the
                                                    // decision.
                                                    if (TempOcvChar.Correlation < 0.0f)
                                                    {
                                                        TempOcvChar.Correlation = 0.0f;
                                                    }

                                                    if (TempOcvChar.SampleLocationScore <= 20)
                                                    {
                                                        if (m_sbStatus.Length == 0)
                                                        {
                                                            SMIPK.CurrentDieResult = VisionCategory.TEXT_FIND_ERROR;
                                                        }
                                                        m_sbStatus.Append("M");
                                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Template = " + (SMIPK.TemplateNo + 1) + " , Mark Missing");
                                                    }
                                                }
                                            }
                                        }

                                    }
                                    else
                                    {
                                        // The diagnostics are bit tests on MarkingDiagnostics, and
                                        // each set bit that is tested appends "M". Only the first
                                        // one, while the status is empty, sends its message and
                                        // sets the result. For example, with bits 2 and 1 both
                                        // set, the text-not-found line is sent and the status
                                        // becomes "MM".
                                        if (SMIPK.IsCheckMarkScore)
                                        {

                                            if (((m_VPIPK.MarkingDiagnostics & 2) > 0))
                                            {
                                                if (m_sbStatus.Length == 0)
                                                {
                                                    SMMain.SendStatusMsg(SMIPK.VisionName + " : Template = " + (SMIPK.TemplateNo + 1) + " , Text Not Found Fail");
                                                    SMIPK.CurrentDieResult = VisionCategory.TEXT_FIND_ERROR;
                                                }
                                                m_sbStatus.Append("M");
                                            }

                                            // For this bit, a text score line is logged only when
                                            // text 0's correlation is below its tolerance.
                                            // TEXT_FIND_ERROR is set regardless.
                                            if (((m_VPIPK.MarkingDiagnostics & 128) > 0))
                                            {
                                                if (m_sbStatus.Length == 0)
                                                {
                                                    SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextParameters(TempOcvText, 0);
                                                    if (TempOcvText.Correlation < SMIPK.Template[SMIPK.TemplateNo].MarkingTextDefaultTolerance[0, 6])
                                                    {
                                                        if (TempOcvText.Correlation < 0.0f)
                                                        {
                                                            TempOcvText.Correlation = 0.0f;
                                                        }
                                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Template = " + (SMIPK.TemplateNo + 1) + " , Text" + " , Setting = " + SMIPK.Template[SMIPK.TemplateNo].MarkingTextDefaultTolerance[0, 6].ToString("0.00 %") + ", Score = " + TempOcvText.Correlation.ToString("0.00 %"));
                                                    }
                                                    SMIPK.CurrentDieResult = VisionCategory.TEXT_FIND_ERROR;
                                                }
                                                m_sbStatus.Append("M");
                                            }
                                            if (((m_VPIPK.MarkingDiagnostics & 1) > 0))
                                            {
                                                if (m_sbStatus.Length == 0)
                                                {
                                                    SMMain.SendStatusMsg(SMIPK.VisionName + " : Template = " + (SMIPK.TemplateNo + 1) + " , Mark Not Found Fail");
                                                    SMIPK.CurrentDieResult = VisionCategory.TEXT_FIND_ERROR;
                                                }
                                                m_sbStatus.Append("M");
                                            }
                                            if (((m_VPIPK.MarkingDiagnostics & 16) > 0))
                                            {
                                                if (m_sbStatus.Length == 0)
                                                {
                                                    // Every character below its tolerance gets a line.
                                                    // Characters are numbered from 1 within each text,
                                                    // and negative scores are printed as 0.00 %.
                                                    for (int i1 = 0; i1 < SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.NumTexts; i1++)
                                                    {
                                                        for (int i2 = 0; i2 < SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetNumTextChars(i1); i2++)
                                                        {
                                                            SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextCharParameters(TempOcvChar, i1, i2);
                                                            if (TempOcvChar.Correlation < SMIPK.Template[SMIPK.TemplateNo].MarkingCharDefaultTolerance[i1, i2, 6])
                                                            {
                                                                if (TempOcvChar.Correlation < 0.0f)
                                                                {
                                                                    TempOcvChar.Correlation = 0.0f;
                                                                }
                                                                SMMain.SendStatusMsg(SMIPK.VisionName + " : Template = " + (SMIPK.TemplateNo + 1) + " , Mark " + (i2 + 1) + ", Setting = " + SMIPK.Template[SMIPK.TemplateNo].MarkingCharDefaultTolerance[i1, i2, 6].ToString("0.00 %") + ", Score = " + TempOcvChar.Correlation.ToString("0.00 %"));
                                                            }

                                                        }
                                                    }
                                                    SMIPK.CurrentDieResult = VisionCategory.TEXT_FIND_ERROR;
                                                }
                                                m_sbStatus.Append("M");
                                            }

                                        }
                                        // This test is independent of IsCheckMarkScore.
                                        // int.MaxValue has every low bit set, so with score
                                        // checking on, the bit tests above fire for it first and
                                        // this block only adds another "M".
                                        if (m_VPIPK.MarkingDiagnostics == int.MaxValue)
                                        {
                                            if (m_sbStatus.Length == 0)
                                            {
                                                SMMain.SendStatusMsg(SMIPK.VisionName + " : Template = " + (SMIPK.TemplateNo + 1) + " , Mark Undefined Fail");
                                                SMIPK.CurrentDieResult = VisionCategory.TEXT_FIND_ERROR;
                                            }
                                            m_sbStatus.Append("M");
                                        }

                                        // An extra-mark failure sends no message here. It sets
                                        // EXTRA_MARK only when nothing failed before it in this
                                        // case.
                                        if (m_VPIPK.IsExtraMarkFail)
                                        {
                                            if (m_sbStatus.Length == 0)
                                            {
                                                SMIPK.CurrentDieResult = VisionCategory.EXTRA_MARK;
                                            }
                                            m_sbStatus.Append("M");
                                        }
                                    }
                                }
                                // For SOLMETO and DALTAVIK, each text's bounding box must keep at
                                // least MarkShiftEdgeLimit um from each edge of the orientation
                                // ROI.
                                if ((SMMain.CustomerCode == "SOLMETO") || (SMMain.CustomerCode == "DALTAVIK"))
                                {
                                    if (SMIPK.IsCheckMarkTouchEdge)
                                    {
                                        // GetTextPoint with -1,-1 and with 1,1 gives the two
                                        // corners of each text's box. Distances to the ROI edges
                                        // are converted with PixelHeight_um on all four sides.
                                        // Each side is tested only while the status is empty, so
                                        // at most one mark-shift failure is reported.
                                        for (int iText = 0; iText < SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.NumTexts; iText++)
                                        {
                                            SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextPoint(iText, ref OrgX, ref OrgY, -1.0f, -1.0f);
                                            SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextPoint(iText, ref EndX, ref EndY, 1.0f, 1.0f);
                                            int iOrgToLeft = 0, iOrgToTop = 0, iOrgToRight = 0, iOrgToBottom = 0;

                                            // For example, a text origin at x = 110 in an ROI
                                            // starting at 100 is 10 px from the left edge. At 3
                                            // um/px that is 30 um, below a limit of 50, so it
                                            // fails.
                                            iOrgToLeft = OrgX - m_VPIPK.ROIOrientation.OrgX;                                          
                                            iOrgToTop = OrgY - m_VPIPK.ROIOrientation.OrgY;
                                            iOrgToRight = (m_VPIPK.ROIOrientation.OrgX + m_VPIPK.ROIOrientation.Width) - EndX;
                                            iOrgToBottom = (m_VPIPK.ROIOrientation.OrgY + m_VPIPK.ROIOrientation.Height) - EndY;

                                            if ((iOrgToLeft * m_VPIPK.Calibration.PixelHeight_um < SMIPK.MarkShiftEdgeLimit) && m_sbStatus.Length == 0)
                                            {
                                                m_VPIPK.CurrentDieInfo.IsMarkShiftFail = true;
                                                SMMain.SendStatusMsg(String.Format(SMIPK.VisionFullName + " : Left Side Mark Shift {0}um exceed Setting Limit {1} um.", (iOrgToLeft * m_VPIPK.Calibration.PixelHeight_um).ToString(), SMIPK.MarkShiftEdgeLimit.ToString()));
                                                SMIPK.CurrentDieResult = VisionCategory.TEXT_FIND_ERROR;
                                                m_sbStatus.Append("M");
                                            }
                                            if ((iOrgToTop * m_VPIPK.Calibration.PixelHeight_um < SMIPK.MarkShiftEdgeLimit) && m_sbStatus.Length == 0)
                                            {
                                                m_VPIPK.CurrentDieInfo.IsMarkShiftFail = true;
                                                SMMain.SendStatusMsg(String.Format(SMIPK.VisionFullName + " : Top Side Mark Shift {0}um exceed Setting Limit {1} um.", (iOrgToTop * m_VPIPK.Calibration.PixelHeight_um).ToString(), SMIPK.MarkShiftEdgeLimit.ToString()));
                                                SMIPK.CurrentDieResult = VisionCategory.TEXT_FIND_ERROR;
                                                m_sbStatus.Append("M");
                                            }
                                            if ((iOrgToRight * m_VPIPK.Calibration.PixelHeight_um < SMIPK.MarkShiftEdgeLimit) && m_sbStatus.Length == 0)
                                            {
                                                m_VPIPK.CurrentDieInfo.IsMarkShiftFail = true;
                                                SMMain.SendStatusMsg(String.Format(SMIPK.VisionFullName + " : Right Side Mark Shift {0}um exceed Setting Limit {1} um.", (iOrgToRight * m_VPIPK.Calibration.PixelHeight_um).ToString(), SMIPK.MarkShiftEdgeLimit.ToString()));
                                                SMIPK.CurrentDieResult = VisionCategory.TEXT_FIND_ERROR;
                                                m_sbStatus.Append("M");
                                            }
                                            if ((iOrgToBottom * m_VPIPK.Calibration.PixelHeight_um < SMIPK.MarkShiftEdgeLimit) && m_sbStatus.Length == 0)
                                            {
                                                m_VPIPK.CurrentDieInfo.IsMarkShiftFail = true;
                                                SMMain.SendStatusMsg(String.Format(SMIPK.VisionFullName + " : Bottom Side Mark Shift {0}um exceed Setting Limit {1} um.", (iOrgToBottom * m_VPIPK.Calibration.PixelHeight_um).ToString(), SMIPK.MarkShiftEdgeLimit.ToString()));
                                                SMIPK.CurrentDieResult = VisionCategory.TEXT_FIND_ERROR;
                                                m_sbStatus.Append("M");
                                            }

                                        }
                                    }
                                }

                                // This center-shift test runs for every customer code when
                                // IsCheckMarkTouchEdge is on, including the two that also get the
                                // edge-distance test above. It uses the same MarkShiftEdgeLimit,
                                // but fails when the value exceeds it.
                                if (SMIPK.IsCheckMarkTouchEdge)
                                {
                                    for (int iText = 0; iText < SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.NumTexts; iText++)
                                    {
                                        SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextPoint(iText, ref OrgX, ref OrgY, -1.0f, -1.0f);
                                        SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextPoint(iText, ref EndX, ref EndY, 1.0f, 1.0f);

                                        int iOrgDifferenceX = 0, iOrgDifferenceY = 0;
                                        
                                        // The text center is the integer midpoint of its box
                                        // relative to the ROI origin, compared with the stored
                                        // m_DifferentX. For example, OrgX 110 and EndX 190 give a
                                        // center of 150, which is 50 from the ROI origin at 100.
                                        // |40 - 50| = 10 px, and at 3 um/px that is 30 um, above a
                                        // limit of 25, so it fails.
                                        iOrgDifferenceX = Math.Abs(SMIPK.m_DifferentX - (((OrgX + EndX) / 2) - m_VPIPK.ROIOrientation.OrgX));
                                        iOrgDifferenceY = Math.Abs(SMIPK.m_DifferentY - (((OrgY + EndY) / 2) - m_VPIPK.ROIOrientation.OrgY));


                                        if ((iOrgDifferenceX * m_VPIPK.Calibration.PixelHeight_um > SMIPK.MarkShiftEdgeLimit) && m_sbStatus.Length == 0)
                                        {
                                            m_VPIPK.CurrentDieInfo.IsMarkShiftFail = true;
                                            SMMain.SendStatusMsg(String.Format(SMIPK.VisionFullName + " : X axis Mark Shift {0}um exceed Setting Limit {1} um.", (iOrgDifferenceX * m_VPIPK.Calibration.PixelHeight_um).ToString(), SMIPK.MarkShiftEdgeLimit.ToString()));
                                            SMIPK.CurrentDieResult = VisionCategory.TEXT_FIND_ERROR;
                                            m_sbStatus.Append("M");
                                        }
                                        if ((iOrgDifferenceY * m_VPIPK.Calibration.PixelHeight_um > SMIPK.MarkShiftEdgeLimit) && m_sbStatus.Length == 0)
                                        {
                                            m_VPIPK.CurrentDieInfo.IsMarkShiftFail = true;
                                            SMMain.SendStatusMsg(String.Format(SMIPK.VisionFullName + " : Y axis Mark Shift {0}um exceed Setting Limit {1} um.", (iOrgDifferenceY * m_VPIPK.Calibration.PixelHeight_um).ToString(), SMIPK.MarkShiftEdgeLimit.ToString()));
                                            SMIPK.CurrentDieResult = VisionCategory.TEXT_FIND_ERROR;
                                            m_sbStatus.Append("M");
                                        }

                                    }
                                }
                            }
                        }
                        break;
                    case FailCategories.Score:
                        {
                            // The score check needs IsCheckScore and a score below the pass score,
                            // and is skipped under TNR bypass.
                            if ((SMIPK.IsCheckScore) && (m_VPIPK.CurrentDieInfo.Score < SMIPK.m_fPassScore) && (!m_strStatus.Contains("F")) && (!SMIPK.IsByPassTNR))
                            {
                                if (m_sbStatus.Length == 0)
                                {
                                    if (!SMIPK.m_bProdRetry)
                                    {
                                        // The score is converted to a whole percent before
                                        // formatting. For example, 0.734 × 100 = 73.4,
                                        // Convert.ToInt32 gives 73, and it prints as "73.00".
                                        // Convert.ToInt32 rounds a midpoint to even.
                                        SMMain.SendStatusMsg(String.Format(SMIPK.VisionName + " : Score Fail. Template {0}. Current Die Score : {1}%, Setting Score : {2}%", SMIPK.TemplateNo + 1, Convert.ToInt32(m_VPIPK.CurrentDieInfo.Score * 100).ToString("0.00"), SMIPK.m_fPassScore * 100));
                                    }
                                    else
                                    {
                                        SMMain.SendStatusMsg(String.Format(SMIPK.VisionName + "(Retry) : Score Fail. Template {0}. Current Die Score : {1}%, Setting Score : {2}%", SMIPK.TemplateNo + 1, Convert.ToInt32(m_VPIPK.CurrentDieInfo.Score * 100).ToString("0.00"), SMIPK.m_fPassScore * 100));
                                    }
                                    SMIPK.CurrentDieResult = VisionCategory.UNIT_DIE;
                                }
                                m_sbStatus.Append("F");
                            }
                        }
                        break;
                    case FailCategories.SubROI:
                        {
                            if ((SMIPK.IsCheckSubROI) && (!m_VPIPK.CurrentDieInfo.IsSubROIPass) && (!m_strStatus.Contains("F")) && (!SMIPK.IsByPassTNR))
                            {
                                if (m_sbStatus.Length == 0)
                                {
                                    // Column 6 of each SubROIResult row is parsed with bool.Parse,
                                    // which throws on any text other than "True" or "False".
                                    // Columns 0, 4 and 5 are printed as the name, the score and
                                    // the setting.
                                    for (int iRow = 0; iRow < m_VPIPK.CurrentDieInfo.SubROIResult.Rows.Count; iRow++)
                                    {
                                        if (!bool.Parse(m_VPIPK.CurrentDieInfo.SubROIResult.Rows[iRow].ItemArray[6].ToString()))
                                        {
                                            if (!SMIPK.m_bProdRetry)
                                            {
                                                SMMain.SendStatusMsg(String.Format(SMIPK.VisionName + " : Sub-ROI Fail. Template {0}. Name : {1}. Score : {2}%, Setting Score : {3}%", SMIPK.TemplateNo + 1, m_VPIPK.CurrentDieInfo.SubROIResult.Rows[iRow].ItemArray[0].ToString(), m_VPIPK.CurrentDieInfo.SubROIResult.Rows[iRow].ItemArray[4].ToString(), m_VPIPK.CurrentDieInfo.SubROIResult.Rows[iRow].ItemArray[5].ToString()));
                                            }
                                            else
                                            {
                                                SMMain.SendStatusMsg(String.Format(SMIPK.VisionName + "(Retry) : Sub-ROI Fail. Template {0}. Name : {1}. Score : {2}%, Setting Score : {3}%", SMIPK.TemplateNo + 1, m_VPIPK.CurrentDieInfo.SubROIResult.Rows[iRow].ItemArray[0].ToString(), m_VPIPK.CurrentDieInfo.SubROIResult.Rows[iRow].ItemArray[4].ToString(), m_VPIPK.CurrentDieInfo.SubROIResult.Rows[iRow].ItemArray[5].ToString()));
                                            }
                                            // The result is set only by a row that failed. If
                                            // IsSubROIPass is false but every row parses true, "F"
                                            // is still appended and the result stays NG.
                                            SMIPK.CurrentDieResult = VisionCategory.SUB_UNIT_ROI;
                                        }
                                    }
                                }
                                m_sbStatus.Append("F");
                            }
                        }
                        break;
                    default:
                        break;
                }


            }
            // A unit with no letters passes only when the edge check passed or TNR bypass is on.
            // With an edge failure and no letters it is an edge fail, coded "F".
            if ((m_VPIPK.CurrentDieInfo.IsEdgeFail == false) || (SMIPK.IsByPassTNR))
            {
                // No letter at this point means no category failed. The unit gets "P" and OK when
                // its edge check passed or TNR bypass is on.
                if (m_sbStatus.Length == 0)
                {
                    if (m_sbStatus.Length == 0)
                    {
                        SMIPK.CurrentDieResult = VisionCategory.OK;
                    }
                    m_sbStatus.Append("P");
                }
            }
            else if (m_sbStatus.Length == 0)
            {
                // The edge-fail path is reached only when the status is empty, so an earlier
                // category failure keeps its own letter and result.
                SMIPK.CurrentDieResult = VisionCategory.EdgeFail;
                m_sbStatus.Append("F");
            }
            if (SMIPK.IsByPassTNR)
            {
                // With bypass on, this line is sent for every unit, pass or fail.
                SMMain.SendStatusMsg(SMIPK.VisionName + " : Auto Reject bin bypass");
            }
            if (SMMain.IsHandlerProduction && SMMain.IsProductionMode)
            {

                // PreviousUnitResult is updated only in handler production mode. It feeds the
                // retry check at the top of the next call.
                SMIPK.PreviousUnitResult = SMIPK.CurrentDieResult;

            }

            // The reply uses this string's first character; every path above appends one.
            m_strStatus = m_sbStatus.ToString();


            if (SMMain.CustomerCode == "ZENVOTRA" && SMMain.IsWinsockSendDieInfo)
            {
                // An empty or edge/score/angle-type "F" status zeroes the geometry fields that
                // were filled earlier. The corner and inner-length fields keep their values.
                if (m_strStatus.Contains("E") || (m_strStatus.Contains("F")))
                {
                    m_strDieWidth = m_strDieHeight = m_strDieAngle = m_strChipInDepth = m_strChipInLength = "00000000";
                    m_strDieAngleSign = "P";
                }

                // The inner-length depth fields carry the template's settings times 100, not
                // measurements. For example, 15.5 becomes 1550, written as "00001550". Each of the
                // A, B and C fields is filled only when its chip or accumulation check is enabled.
                if (SMIPK.IsEnableInnerLength)
                { 
                if ((SMIPK.IsCheckChipInnerLength) || (SMIPK.IsCheckAccumChipInnerLength_A))
                {               
                    m_strInnerLengthADepth = (SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_A * 100).ToString("00000000");
                }
                if ((SMIPK.IsCheckChipInnerLength_B) || (SMIPK.IsCheckAccumChipInnerLength_B))
                {
                    m_strInnerLengthBDepth = (SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_B * 100).ToString("00000000");
                }
                if ((SMIPK.IsCheckChipInnerLength_C) || (SMIPK.IsCheckAccumChipInnerLength_C))
                {
                    m_strInnerLengthCDepth = (SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_C * 100).ToString("00000000");
                }
                }

                if (SMMain.isTurnOnExtraWinsock)
                {
                    // This has the same long layout as the dry run, except that the first status
                    // letter replaces "P" and m_strCornerChipAngle follows the chip-in length. For
                    // example, a red-zone fail starts "05HY". Substring(0, 1) is safe because
                    // every path above leaves at least one letter.
                    return string.Concat("05", m_strStatus.Substring(0, 1), "Y",
                                                      m_strDieAngleSign,
                                                      m_strDieAngle,
                                                      m_strDieWidth,
                                                      m_strDieHeight,
                                                      m_strChipInDepth,
                                                      m_strChipInLength,
                                                      m_strCornerChipAngle,
                                                      m_strCornerChipSize,
                                                      m_strInnerLengthADepth,
                                                      m_strInnerLengthALength,
                                                      m_strInnerLengthAAccumLength,
                                                      m_strInnerLengthBDepth,
                                                      m_strInnerLengthBLength,
                                                      m_strInnerLengthBAccumLength,
                                                      m_strInnerLengthCDepth,
                                                      m_strInnerLengthCLength,
                                                      m_strInnerLengthCAccumLength,
                                                      "Z");
                }
                else
                {
                    // This is the short layout with the real status letter. For example, "05EYP"
                    // for an empty unit, followed by five zeroed fields and "Z".
                    return string.Concat("05", m_strStatus.Substring(0, 1), "Y",
                                            m_strDieAngleSign,
                                            m_strDieAngle,
                                            m_strDieWidth,
                                            m_strDieHeight,
                                            m_strChipInDepth,
                                            m_strChipInLength,
                                            "Z");  
                }
            }
            else
            {
                // Non-ZENVOTRA replies are always four characters: the prefix, the first status
                // letter and "Y".
                if (SMMain.IsStandaloneIPK)
                    return string.Concat("30", m_strStatus.Substring(0, 1), "Y");
                else
                return string.Concat("05",m_strStatus.Substring(0, 1), "Y");
            }


        }
        #endregion
    }
}
