/*
 * Turns the measurements that an inspection left in m_VPIPK.CurrentDieInfo into a category for the
 * die and a short text reply. ProcessResult runs a fixed sequence of checks: empty, score,
 * orientation and no-mark, edge, sub-ROI, size and angle, then chip, contamination, crack and
 * mark, with the customer code deciding whether chip and contamination come before or after mark
 * inspection. The checks share state through SMIPK settings and flags, the m_VPIPK vision results
 * and form fields such as m_sbStatus, m_strStatus, m_DieSizeResult, m_ChipResult and the m_str
 * reply fields. CurrentDieInfo must therefore be filled before the call. At the end the category
 * is copied back into m_VPIPK, yield counters may be raised, and one of several reply layouts is
 * returned according to customer code and mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Euresys.Open_eVision_1_2;
using VisionCommon;
using VisionCommon.Interface;

namespace IPK
{
    public partial class IPKForm : Form, IVisionModule
    {
        #region Override Signal Related
        /// <summary>
        /// Grades the die held in CurrentDieInfo and builds the reply for the handler. Each check
        /// appends one status letter to m_sbStatus. Only the first failing check, the one that
        /// finds m_sbStatus empty, sets CurrentDieResult and writes the detailed message, so the
        /// order of the checks decides the category. The reply carries only the first letter of the
        /// final status, so that letter must be set by the check that should win.
        /// </summary>
        public string ProcessResult()
        {
            // Local flags for the dark contamination limits. The area, percentage, width and
            // length tests only set these flags, and one combined test afterwards decides the
            // verdict and picks which detail messages to log. The two contamination blocks have
            // opposite customer-code tests, so only one of them runs in a call. Each flag is
            // therefore filled at most once and starts false on every call.
            bool blnContamWidthTol1 = false;
            bool blnContamLengthTol1 = false;
            bool blnContamTol1 = false;

            #region Copper Lead Signal

            // These flags are only ever set to true below, so they must be cleared for each die.
            SMIPK.bIsFailTopAccum = false;
            SMIPK.bIsFailLeftAccum = false;
            SMIPK.bIsFailRightAccum = false;
            SMIPK.bIsFailDownAccum = false;

            #endregion

            // Flags for the white contamination limits, filled the same way as the dark ones and
            // read by the adhesive test, which logs one message for each flag that is set.
            // blnContamPctgTol1, declared with them, belongs to the dark contamination percentage
            // test and is read only inside the two dark contamination blocks.
            bool blnWhiteContamTol = false;
            bool blnWhiteContamWidthTol = false;
            bool blnWhiteContamLengthTol = false;
            bool blnContamPctgTol1 = false;

            #region Reset Winsock Data
            // The reply fields are rebuilt only when this customer code and the die-info option
            // are both set. The reset therefore uses the same condition as the size block and the
            // die-info reply further down. With either setting off, none of the replies this
            // method returns reads these fields, so leaving them untouched there has no effect on
            // the reply.
            if (SMMain.CustomerCode == "ZENVOTRA" && SMMain.IsWinsockSendDieInfo == true)
            {
                // Resets the reply fields so values from the previous die are never sent when a
                // check below does not refill them.
                m_strChipInLength = m_strChipInDepth = m_strDieAngle = m_strDieHeight = m_strDieWidth = "00000000";
                // Sign and magnitude travel in separate fields. Resetting the sign to "P" matches
                // how the size block encodes a zero angle. A dry-run reply, which returns before
                // the size block runs, therefore reports a positive zero angle.
                m_strDieAngleSign = "P";
                // Corner-chip and inner-length fields are written only inside the first chip
                // block, and only when a chip check is the first to fail and a corner or
                // inner-length side is flagged. Without this reset a later passing die would send
                // the sizes of the last die that failed there. The inner-length depth fields are
                // refilled from template settings just before the extended reply.
                m_strInnerLengthCAccumLength = m_strInnerLengthCLength = m_strInnerLengthCDepth = m_strInnerLengthBAccumLength =
                    m_strInnerLengthBLength = m_strInnerLengthBDepth = m_strInnerLengthAAccumLength = m_strInnerLengthALength =
                    m_strInnerLengthADepth = m_strCornerChipSize = "00000000";
            }
            #endregion

            #region Clear Result
            // Clears the per-die status and results. Every check below assumes m_sbStatus starts
            // empty.
            m_sbStatus.Length = 0;
            // m_strStatus is emptied here and reassigned from m_sbStatus only after every check
            // has run. During the checks it is the builder that holds this die's letters, and any
            // test on m_strStatus in between reads this empty string.
            m_strStatus = "";
            // m_DieSizeResult and m_ChipResult carry the separate size and chip letters used by
            // the five-character reply. An empty string means no check set them, and the reply
            // code turns empty into "P". Clearing them here makes a passing die report "P" for
            // both, not the letters left over from an earlier failed die.
            m_DieSizeResult = "";
            m_ChipResult = "";
            // Both counter flags start false for every die. The corner-chip blocks raise the depth
            // flag only while both flags are still false, so this clear is what lets each new die
            // raise one of them again.
            SMIPK.IsIncreaseChipDepthCount = false;
            SMIPK.IsIncreaseChipLengthCount = false;
            // OK is only the starting value. A failing die takes the category of its first failing
            // check, and the pass path near the end sets Bond when no letter was appended. Dry run
            // in production overwrites it with Bond straight away.
            SMIPK.CurrentDieResult = VisionCategory.OK;
            #endregion

            #region Retry for first product after pass of IO request
            // Applies only to the first unit after a pass, when PassCounter is still 0. It drops
            // the counter to -1, one below its usual start.
            if (SMIPK.m_IORetry == true && SMIPK.PreviousUnitResult == VisionCategory.OK && SMMain.IsProductionMode == true && SMIPK.PassCounter == 0)
            {
                // Within this method PassCounter is changed only here. Because the test requires
                // the value 0 exactly, repeated calls cannot lower it past -1 on this path. Once
                // it is -1 the condition is false until something else sets it back to 0.
                SMIPK.PassCounter--;
            }
            #endregion

            // Dry run returns a pass only in production mode. Outside production a dry run falls
            // through and is inspected normally.
            if (SMMain.IsDryRun || SMIPK.IsDryRun)
            {
                // In production the category is forced to Bond before any measurement is read.
                // None of the checks below run and no status letter is set, so m_strStatus keeps
                // the empty value from the clear step, PreviousUnitResult becomes Bond, and no
                // yield counter is raised for this die.
                if (SMMain.IsProductionMode == true)
                {
                    // PreviousUnitResult is set here without the handler-production condition used
                    // at the end of the method.
                    SMIPK.CurrentDieResult = VisionCategory.Bond;
                    SMIPK.PreviousUnitResult = SMIPK.CurrentDieResult;

                    #region ASE Winsock
                    // The dry-run replies reuse the normal reply layouts with the status letter
                    // fixed to "P". They return before the size block runs, so the die fields
                    // carry the zero values written by the reset at the top of the method rather
                    // than anything measured.
                    if (SMMain.CustomerCode == "ZENVOTRA" && SMMain.IsWinsockSendDieInfo == true)
                    {
                        if (SMMain.isTurnOnExtraWinsock)
                        {
                            // Extended dry-run form. Its field order matches the extended reply
                            // built at the end of the method: prefix, status letter, "Y", angle
                            // sign, then the 8-digit fields and "Z". A change to one layout has to
                            // be repeated in the other to keep dry-run replies the same shape as
                            // real ones.
                            return "05" + "P" + "Y" + m_strDieAngleSign + m_strDieAngle + m_strDieWidth + m_strDieHeight + m_strChipInDepth + m_strChipInLength + m_strCornerChipAngle + m_strCornerChipSize + m_strInnerLengthADepth + m_strInnerLengthALength + m_strInnerLengthAAccumLength + m_strInnerLengthBDepth + m_strInnerLengthBLength + m_strInnerLengthBAccumLength + m_strInnerLengthCDepth + m_strInnerLengthCLength + m_strInnerLengthCAccumLength + "Z";
                        }
                        else
                        {
                            // Short dry-run form, matching the short reply at the end: "05", "P",
                            // "Y", the angle sign, five 8-digit fields for angle, width, height,
                            // chip depth and chip length, then "Z".
                            return "05" + "P" + "Y" + m_strDieAngleSign + m_strDieAngle + m_strDieWidth + m_strDieHeight + m_strChipInDepth + m_strChipInLength + "Z";
                        }
                    }
                    #endregion
                    else if (SMMain.IsStandaloneIPK)
                    {
                        // Standalone dry-run reply "30PY", the same shape the standalone path at
                        // the end uses with the real status letter.
                        return "30" + "P" + "Y";
                    }
                    else
                    {
                        // Default dry-run reply for every other setup, "05PY", the same shape as
                        // the default reply at the end of the method.
                        return "05" + "P" + "Y";
                    }
                }
            }
            #region Calculation Size
            // The fields are filled from the raw measurement before any check runs. If the final
            // status contains an "E" or an "F", the reply code zeroes the angle, width, height and
            // chip-in fields again, so a die whose status contains either letter sends zeros in
            // them whatever was measured here.
            if (SMMain.CustomerCode == "ZENVOTRA" && SMMain.IsWinsockSendDieInfo == true)
            {
                // Converts the width from pixels to a zero-padded 8-digit integer in units of
                // 0.00001 mm. Example: 500 px at 2.5 um/px is 1250 um, which is 1.25 mm, giving
                // 125000 and "00125000". Values of 1000 mm or more no longer fit in 8 digits, and
                // the string simply gets longer.
                m_strDieWidth = (Math.Round(m_VPIPK.CurrentDieInfo.Size.Width * m_VPIPK.Calibration.PixelWidth_um / 1000 * 100000)).ToString("00000000");
                // Uses PixelHeight_um, so the height matches the one judged in the size check.
                m_strDieHeight = (Math.Round(m_VPIPK.CurrentDieInfo.Size.Height * m_VPIPK.Calibration.PixelHeight_um / 1000 * 100000)).ToString("00000000");


                // The sign goes in its own character because the 8-digit field holds only the
                // magnitude. A zero angle is sent as "P".
                if (m_VPIPK.CurrentDieInfo.Angle >= 0)
                {
                    m_strDieAngleSign = "P";
                }
                else
                {
                    m_strDieAngleSign = "N";
                }
                // Magnitude in units of 0.00001 of the angle's own unit. Example: -0.12345 gives
                // sign "N" and "00012345".
                m_strDieAngle = (Math.Round(Math.Abs(m_VPIPK.CurrentDieInfo.Angle) * 100000)).ToString("00000000");
                // Depth and length are sent in hundredths of their own unit. Example: 12.345
                // rounds to 1235, giving "00001235".
                m_strChipInDepth = (Math.Round(m_VPIPK.CurrentDieInfo.ChipInDepth * 100)).ToString("00000000");
                // Chip-in length uses the same hundredths scaling as depth. Example: a length of
                // 7.5 becomes 750 and is sent as "00000750".
                m_strChipInLength = (Math.Round(m_VPIPK.CurrentDieInfo.ChipInLength * 100)).ToString("00000000");
            }

            #endregion

            #region Empty Checking
            // Empty needs both a low match score and CheckEmpty2. ALTALIX, below, uses
            // CheckEmpty2 alone.
            if (m_VPIPK.CurrentDieInfo.Score < SMIPK.m_fPassScore && m_VPIPK.CheckEmpty2() && SMIPK.IsByPassTNR == false)
            {
                // Both branches give the same verdict. m_bProdRetry only adds a "(Retry)" tag to
                // the message. The template number is shown one-based, so TemplateNo 0 prints as
                // 1.
                if (SMIPK.m_bProdRetry == false)
                    SMMain.SendStatusMsg(SMIPK.VisionName + " : Empty Fail. Template ." + (SMIPK.TemplateNo + 1).ToString());
                else
                {
                    SMMain.SendStatusMsg(SMIPK.VisionName + "(Retry) : Empty Fail. Template ." + (SMIPK.TemplateNo + 1).ToString());
                }

                // The category is set without testing the builder because this is the first check
                // in the method and nothing can have been appended yet.
                m_sbStatus.Append("E");
                SMIPK.CurrentDieResult = VisionCategory.Empty;
                // RefreshEmptyPocket runs after the letter and the category are set, once for each
                // empty test that fires on this die.
                RefreshEmptyPocket();
            }

            // This can also run after the first empty check, appending a second "E" and refreshing
            // the pocket again.
            if (SMMain.CustomerCode == "ALTALIX" && m_VPIPK.CheckEmpty2() && SMIPK.IsByPassTNR == false)
            {
                // This second empty test has no score condition and no retry wording. It runs
                // after the first test whatever that test found, so the two are not alternatives.
                SMMain.SendStatusMsg(SMIPK.VisionName + " : Empty Fail. Template ." + (SMIPK.TemplateNo + 1).ToString());
                m_sbStatus.Append("E");
                // Like the first empty test, this one sets the category without testing the
                // builder, so the category is Empty even when the first test already appended its
                // letter.
                SMIPK.CurrentDieResult = VisionCategory.Empty;
                RefreshEmptyPocket();
            }
            #endregion

            #region Score Checking
            // The "F" tests read m_strStatus, which still holds the previous die's status, not
            // this die's letters.
            if (SMIPK.IsCheckScore && m_VPIPK.CurrentDieInfo.Score < SMIPK.m_fPassScore && !m_strStatus.ToString().Contains("F") && SMIPK.IsByPassTNR == false)
            {
                // A score fail after an empty check only appends "F". Empty stays the category.
                if (m_sbStatus.Length == 0)
                {
                    // Score is shown as a percentage. Convert.ToInt32 rounds Score times 100 to a
                    // whole number before the "0.00" format is applied, so a score of 0.8765
                    // prints as "88.00". The setting beside it is multiplied by 100 and printed
                    // without that rounding.
                    if (!SMIPK.m_bProdRetry)
                    {
                        SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + " : Score Fail. Template {0}. " +
                        "Current Die Score : {1}%, Setting Score : {2}%", SMIPK.TemplateNo + 1,
                        Convert.ToInt32(m_VPIPK.CurrentDieInfo.Score * 100).ToString("0.00"), SMIPK.m_fPassScore * 100));
                    }
                    else
                    {
                        SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + "(Retry) : Score Fail. Template {0}. " +
                        "Current Die Score : {1}%, Setting Score : {2}%", SMIPK.TemplateNo + 1,
                        Convert.ToInt32(m_VPIPK.CurrentDieInfo.Score * 100).ToString("0.00"), SMIPK.m_fPassScore * 100));
                    }

                    // SoftFail is shared with the angle check, so the category alone cannot tell a
                    // score failure from an angle failure. The logged message can.
                    SMIPK.CurrentDieResult = VisionCategory.SoftFail;
                }

                // Example: an empty die that also scores low builds "EF". The category stays
                // Empty, and a reply that sends only the first letter sends "E".
                m_sbStatus.Append("F");
            }
            #endregion

            #region Sampling CU
            // The two customer codes excluded here skip this early orientation and no-mark block.
            // They still reach the mark-inspection section further down, which has its own
            // orientation check.
            if (SMMain.CustomerCode != "BRANEMEX" && SMMain.CustomerCode != "QORVODZ")
            {
                // Template index 4 only adds a debug line here. The rule that skips mark
                // inspection for that template is applied in the mark-inspection section further
                // down.
                if (SMIPK.TemplateNo == 4)
                {
                    SMMain.SendDebugMsg(SMIPK.VisionName + " : Match Sampling Template. Sampling Mode = " + SMIPK.IsSamplingMode);
                }


                #region Orientation Checking
                // For MILANEX the orientation check runs even without mark inspection.
                if (SMIPK.IsCheckOrientation && m_VPIPK.IsOrientationPass == false && SMMain.CustomerCode == "MILANEX")
                {
                    m_IsNoMark = false;
                    if (m_sbStatus.Length == 0)
                    {
                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Template = " + (SMIPK.TemplateNo + 1).ToString() + " , Orientation Fail");
                        // Every orientation failure in this method uses the Dowel category,
                        // whichever of the three orientation checks finds it.
                        SMIPK.CurrentDieResult = VisionCategory.Dowel;
                    }
                    m_sbStatus.Append("M");

                }
                #endregion

                #region Mark Inspection
                // The remaining early checks apply only with mark inspection on. The customer-code
                // orientation test above does not depend on this setting.
                if (SMIPK.IsMarkInspection)
                {
                    #region Orientation Checking
                    // This customer-code test is the inverse of the one above, so at most one of
                    // the two early orientation checks can fire for a die.
                    if (SMIPK.IsCheckOrientation && m_VPIPK.IsOrientationPass == false && SMMain.CustomerCode != "MILANEX")
                    {
                        m_IsNoMark = false;
                        if (m_sbStatus.Length == 0)
                        {
                            SMMain.SendStatusMsg(SMIPK.VisionName + " : Template = " + (SMIPK.TemplateNo + 1).ToString() + " , Orientation Fail");
                            SMIPK.CurrentDieResult = VisionCategory.Dowel;
                        }
                        m_sbStatus.Append("M");
                    }
                    #endregion

                    #region Skip CU Checking
                    // No-mark is judged from m_IsNoMark as it stands on entry. The orientation
                    // failures above clear it.
                    if (!SMIPK.IsSamplingMode && SMIPK.IsCheckNoMark == true && m_IsNoMark == true)
                    {
                        if (m_sbStatus.Length == 0)
                        {
                            SMMain.SendStatusMsg(SMIPK.VisionName + " : Match Sampling Template. No Mark Found.");
                            SMIPK.CurrentDieResult = VisionCategory.NoMark;
                        }
                        // X is the only letter used for no-mark, and the test above keeps it out
                        // in sampling mode.
                        m_sbStatus.Append("X");
                    }
                    #endregion

                }
                #endregion
            }
            #endregion

            #region Edge Fail
            // This edge test requires IsUsingLineGauge. The unit-edge test near the end reads the
            // same IsEdgeFail flag without that setting, but it adds a letter only when the
            // builder is still empty, so one die cannot get an edge letter from both.
            if (SMIPK.IsUsingLineGauge && m_VPIPK.CurrentDieInfo.IsEdgeFail && !m_strStatus.ToString().Contains("F")
                && SMIPK.IsByPassTNR == false)
            {
                if (m_sbStatus.Length == 0)
                {
                    // This message is tagged from IsRetestProcess, not from m_bProdRetry as most
                    // of the other checks are, so a production retry that is not a retest is
                    // logged without a tag.
                    if (!IsRetestProcess)
                    {
                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Edge Fail. Template " + (SMIPK.TemplateNo + 1).ToString());
                    }
                    else
                    {
                        SMMain.SendStatusMsg(SMIPK.VisionName + "(Retest) : Edge Fail. Template " + (SMIPK.TemplateNo + 1).ToString());
                    }

                    SMIPK.CurrentDieResult = VisionCategory.EdgeFail;
                }

                // One customer code receives "J" for edge failures instead of "F". The unit-edge
                // branch near the end applies the same split.
                if (SMMain.CustomerCode == "QORVODZ")
                {
                    m_sbStatus.Append("J");
                }
                else
                {
                    m_sbStatus.Append("F");
                }
            }
            #endregion

            #region Sub-ROI Matching
            // The letter below depends only on IsSubROIPass, while the loop sets the category only
            // for rows whose flag parses false. The table therefore decides the log text and the
            // category but not the letter.
            if (SMIPK.IsCheckSubROI && !m_VPIPK.CurrentDieInfo.IsSubROIPass && !m_strStatus.ToString().Contains("F") && SMIPK.IsByPassTNR == false)
            {
                if (m_sbStatus.Length == 0)
                {
                    // Column 6 of each row is parsed as the pass flag, and a value that is not
                    // "True" or "False" throws. The other columns are only used for the message.
                    for (int i = 0; i < m_VPIPK.CurrentDieInfo.SubROIResult.Rows.Count; i++)
                    {
                        if (!Boolean.Parse(m_VPIPK.CurrentDieInfo.SubROIResult.Rows[i].ItemArray[6].ToString()))
                        {
                            if (!SMIPK.m_bProdRetry)
                            {
                                SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + " : Sub-ROI Fail. Template {0}. " +
                                 "Name : {1}." + " Score : {2}%, Setting Score : {3}%", SMIPK.TemplateNo + 1, m_VPIPK.CurrentDieInfo.SubROIResult.Rows[i].ItemArray[0].ToString(), m_VPIPK.CurrentDieInfo.SubROIResult.Rows[i].ItemArray[4].ToString(), m_VPIPK.CurrentDieInfo.SubROIResult.Rows[i].ItemArray[5].ToString()));
                            }
                            else
                            {
                                SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + "(Retry) : Sub-ROI Fail. Template {0}. " +
                                 "Name : {1}." + " Score : {2}%, Setting Score : {3}%", SMIPK.TemplateNo + 1, m_VPIPK.CurrentDieInfo.SubROIResult.Rows[i].ItemArray[0].ToString(), m_VPIPK.CurrentDieInfo.SubROIResult.Rows[i].ItemArray[4].ToString(), m_VPIPK.CurrentDieInfo.SubROIResult.Rows[i].ItemArray[5].ToString()));
                            }

                            // With several failing rows each row logs its own message, and the
                            // category is set again to the same value each time.
                            SMIPK.CurrentDieResult = VisionCategory.SubROIFail;
                        }
                    }
                }

                // Sub-ROI failures share the "F" letter with score, edge and, for most customer
                // codes, size and angle failures.
                m_sbStatus.Append("F");

            }
            #endregion

            #region Die Size Tolerance
            // These are signed deviations from the nominal size in um. Example: 410 px at 2.5
            // um/px is 1025 um, and against a nominal 1000 um that gives +25.
            m_dWidth = (m_VPIPK.CurrentDieInfo.Size.Width * m_VPIPK.Calibration.PixelWidth_um) - SMMain.fDieWidth;
            // Both deviations are stored in form fields rather than locals, so their values remain
            // after this call. Inside this method the size test below is their only use.
            m_dHeight = (m_VPIPK.CurrentDieInfo.Size.Height * m_VPIPK.Calibration.PixelHeight_um) - SMMain.fDieHeight;

            // The minimum tolerance is a positive number applied below nominal. A limit of 10
            // rejects deviations under -10.
            if (m_dWidth > SMIPK.m_fMaxDieSizeTolerance || m_dWidth < -SMIPK.m_fMinDieSizeTolerance ||
                m_dHeight > SMIPK.m_fMaxDieSizeTolerance || m_dHeight < -SMIPK.m_fMinDieSizeTolerance)
            {
                // The deviations are computed and tested against the limits for every die.
                // IsCheckDieSize only decides whether an out-of-range die is failed and logged;
                // with it off the die continues to the next check with no letter.
                if (SMIPK.IsCheckDieSize && !m_strStatus.ToString().Contains("F") && SMIPK.IsByPassTNR == false)
                {
                    if (m_sbStatus.Length == 0)
                    {
                        // Width and height are handled separately, so a die out on both axes logs
                        // two messages. Within one axis the else-if logs at most one of the max
                        // and min messages.
                        if (m_dWidth > SMIPK.m_fMaxDieSizeTolerance)
                        {
                            if (!SMIPK.m_bProdRetry)
                            {
                                // The message prints the measured width in um, not the deviation,
                                // beside the nominal width and the limit, each with two decimals.
                                // Example: 410 px at 2.5 um/px prints "1025.00μm".
                                SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + " : Die Width Fail. Template {0}." +
                                " Die Width = {1:F2}μm, Setting Width = {2:F2}μm, Max. Tolerance = {3:F2}μm", SMIPK.TemplateNo + 1,
                                m_VPIPK.CurrentDieInfo.Size.Width * m_VPIPK.Calibration.PixelWidth_um, SMMain.fDieWidth,
                                SMIPK.m_fMaxDieSizeTolerance));
                            }
                            else
                            {
                                SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + "(Retry) : Die Width Fail. Template {0}." +
                                " Die Width = {1:F2}μm, Setting Width = {2:F2}μm, Max. Tolerance = {3:F2}μm", SMIPK.TemplateNo + 1,
                                m_VPIPK.CurrentDieInfo.Size.Width * m_VPIPK.Calibration.PixelWidth_um, SMMain.fDieWidth,
                                SMIPK.m_fMaxDieSizeTolerance));
                            }
                        }
                        else if (m_dWidth < -SMIPK.m_fMinDieSizeTolerance)
                        {
                            // The min branch prints the min limit as a positive number, the same
                            // way it is stored, even though it is applied below nominal.
                            if (!SMIPK.m_bProdRetry)
                            {
                                SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + " : Die Width Fail. Template {0}." +
                                " Die Width = {1:F2}μm, Setting Width = {2:F2}μm, Min. Tolerance = {3:F2}μm", SMIPK.TemplateNo + 1,
                                m_VPIPK.CurrentDieInfo.Size.Width * m_VPIPK.Calibration.PixelWidth_um, SMMain.fDieWidth,
                                SMIPK.m_fMinDieSizeTolerance));
                            }
                            else
                            {
                                SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + "(Retry) : Die Width Fail. Template {0}." +
                                " Die Width = {1:F2}μm, Setting Width = {2:F2}μm, Min. Tolerance = {3:F2}μm", SMIPK.TemplateNo + 1,
                                m_VPIPK.CurrentDieInfo.Size.Width * m_VPIPK.Calibration.PixelWidth_um, SMMain.fDieWidth,
                                SMIPK.m_fMinDieSizeTolerance));
                            }

                        }

                        // Height is tested after width within the same first-failure branch, so
                        // its message follows the width message when both axes fail.
                        if (m_dHeight > SMIPK.m_fMaxDieSizeTolerance)
                        {
                            if (!SMIPK.m_bProdRetry)
                            {
                                SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + " : Die Height Fail. Template {0}." +
                                " Die Height = {1:F2}μm, Setting Height = {2:F2}μm, Max. Tolerance = {3:F2}μm", SMIPK.TemplateNo + 1,
                                m_VPIPK.CurrentDieInfo.Size.Height * m_VPIPK.Calibration.PixelHeight_um, SMMain.fDieHeight,
                                SMIPK.m_fMaxDieSizeTolerance));
                            }
                            else
                            {
                                SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + "(Retry) : Die Height Fail. Template {0}." +
                                " Die Height = {1:F2}μm, Setting Height = {2:F2}μm, Max. Tolerance = {3:F2}μm", SMIPK.TemplateNo + 1,
                                m_VPIPK.CurrentDieInfo.Size.Height * m_VPIPK.Calibration.PixelHeight_um, SMMain.fDieHeight,
                                SMIPK.m_fMaxDieSizeTolerance));
                            }

                        }
                        else if (m_dHeight < -SMIPK.m_fMinDieSizeTolerance)
                        {
                            if (!SMIPK.m_bProdRetry)
                            {
                                SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + " : Die Height Fail. Template {0}." +
                                " Die Height = {1:F2}μm, Setting Height = {2:F2}μm, Min. Tolerance = {3:F2}μm", SMIPK.TemplateNo + 1,
                                m_VPIPK.CurrentDieInfo.Size.Height * m_VPIPK.Calibration.PixelHeight_um, SMMain.fDieHeight,
                                SMIPK.m_fMinDieSizeTolerance));
                            }
                            else
                            {
                                SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + "(Retry) : Die Height Fail. Template {0}." +
                                " Die Height = {1:F2}μm, Setting Height = {2:F2}μm, Min. Tolerance = {3:F2}μm", SMIPK.TemplateNo + 1,
                                m_VPIPK.CurrentDieInfo.Size.Height * m_VPIPK.Calibration.PixelHeight_um, SMMain.fDieHeight,
                                SMIPK.m_fMinDieSizeTolerance));
                            }

                        }

                        // The category is set once, after both axes have been logged.
                        SMIPK.CurrentDieResult = VisionCategory.DieSize;
                    }

                    // These customers get "Z" for size so it can be told apart from the other "F"
                    // failures in the reply.
                    if (SMMain.CustomerCode == "SEM" || SMMain.CustomerCode == "QORVODZ" || SMMain.CustomerCode == "LANLETOR")
                    {
                        m_sbStatus.Append("Z");
                    }
                    else
                    {
                        m_sbStatus.Append("F");
                    }

                    // Only this customer code keeps a separate size letter, which the
                    // five-character reply at the end reads.
                    if (SMMain.CustomerCode == "LANLETOR")
                    {
                        m_DieSizeResult = "Z";
                    }
                }
            }
            #endregion

            #region Die Angle Tolerance
            // The angle limit applies to the magnitude, so tilts in both directions are judged the
            // same.
            if (SMIPK.IsCheckAngle && Math.Abs(m_VPIPK.CurrentDieInfo.Angle) > SMIPK.m_fPassAngle && SMIPK.IsByPassTNR == false)
            {
                if (m_sbStatus.Length == 0)
                {
                    if (!SMIPK.m_bProdRetry)
                    {
                        // The message prints the signed angle with two decimals and a degree mark,
                        // while the test compared its magnitude. Example: -3.456 prints as
                        // "-3.46˚" against a setting of 2.
                        SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + " : Angle Fail. Template {0}. " +
                            "Current Die Angle : {1}, Setting Angle : {2}", SMIPK.TemplateNo + 1,
                            m_VPIPK.CurrentDieInfo.Angle.ToString("0.00˚"), SMIPK.m_fPassAngle.ToString("0.00˚")));
                    }
                    else
                    {
                        SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + "(Retry) : Angle Fail. Template {0}. " +
                            "Current Die Angle : {1}, Setting Angle : {2}", SMIPK.TemplateNo + 1,
                            m_VPIPK.CurrentDieInfo.Angle.ToString("0.00˚"), SMIPK.m_fPassAngle.ToString("0.00˚")));
                    }

                    SMIPK.CurrentDieResult = VisionCategory.SoftFail;
                }

                if (SMMain.CustomerCode == "LANLETOR")
                {
                    // One customer code receives "T" for angle failures. Others share "F" with
                    // score, edge, sub-ROI and size failures.
                    m_sbStatus.Append("T");
                }
                else
                {
                    m_sbStatus.Append("F");
                }
            }
            #endregion

            // This block and the next are selected by opposite customer-code tests. The two codes
            // here get crack at this point and the rest of their chip and contamination checks
            // after the mark section.
            if (SMMain.CustomerCode == "BRANEMEX" || SMMain.CustomerCode == "QORVODZ")
            {
                #region Crack

                // BRANEMEX and QORVODZ check crack earlier than the others, before chip and
                // contamination, so crack wins the category for them.
                if (SMIPK.IsCheckCrack && m_VPIPK.CurrentDieInfo.Crack * m_VPIPK.Calibration.PixelWidth_um > SMIPK.Template[SMIPK.TemplateNo].CrackValue && SMIPK.IsByPassTNR == false)
                {
                    if (m_sbStatus.Length == 0)
                    {
                        if (!IsRetestProcess)
                        {
                            // The crack length is cast to int in the message, so 12.9 um prints as
                            // 12 um, while the test compared the unrounded value.
                            SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + " : Crack Fail. Template {0}. " +
                            "Current Die Crack : " + (int)(m_VPIPK.CurrentDieInfo.Crack * m_VPIPK.Calibration.PixelWidth_um) + "um, Setting Crack : " +
                            SMIPK.Template[SMIPK.TemplateNo].CrackValue + "um", SMIPK.TemplateNo + 1));
                        }
                        else
                        {
                            SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + "(ReTest) : Crack Fail. Template {0}. " +
                            "Current Die Crack : " + (int)(m_VPIPK.CurrentDieInfo.Crack * m_VPIPK.Calibration.PixelWidth_um) + "um, Setting Crack : " +
                            SMIPK.Template[SMIPK.TemplateNo].CrackValue + "um", SMIPK.TemplateNo + 1));
                        }
                        // Crack is the category, and its letter is "K" for every customer code.
                        SMIPK.CurrentDieResult = VisionCategory.Crack;
                    }

                    m_sbStatus.Append("K");
                }
                #endregion
            }

            // All other customer codes take this path, in the order chip, purple zone, unit-edge
            // accumulation, yellow zone, contamination, crack and white contamination. A check
            // earlier in that list wins the category when several fail.
            if (SMMain.CustomerCode != "BRANEMEX" && SMMain.CustomerCode != "QORVODZ")
            {
                #region Red Zone Chip

                // The "no H yet" and TNR-bypass conditions guard both the red-zone chip-in and
                // the corner-chip branches.
                if ((SMIPK.IsCheckRedZoneChip && m_VPIPK.CurrentDieInfo.IsChipInFail ||
                         SMIPK.IsCheckCornerChip1 && m_VPIPK.CurrentDieInfo.IsCornerChipFail) &&
                         m_strStatus.ToString().Contains("H") == false && SMIPK.IsByPassTNR == false)
                {
                    // Per-corner messages, inner-length messages and reply fields are produced
                    // only when this is the first failing check. Otherwise the code goes straight
                    // to choosing the letter below, and the category stays with the earlier check.
                    if (m_sbStatus.Length == 0)
                    {
                        // Indexes 0 to 3 are the corners named in the messages: top left, top
                        // right, bottom left and bottom right. Each failing corner logs its own
                        // line with its edge depth and the common max edge depth setting.
                        if (m_VPIPK.CurrentDieInfo.IsFailCornerChip[0] == true)
                        {
                            SMMain.SendStatusMsg(SMIPK.VisionName + " : Top Left Corner Chip Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + "." + "Fail Edge Depth : " +
                            m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[0].ToString("0.00um") + ", Setting Max Edge Depth : " + SMIPK.fSettingMaxEdgeDepth.ToString("0.00um"));

                            // Only the last failing corner's depth survives in
                            // m_strCornerChipSize, because each later corner overwrites it. This
                            // value is not rounded first, so a fractional product such as 1234.5
                            // is rounded by the "00000000" format.
                            m_strCornerChipSize = (m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[0] * 100).ToString("00000000");
                        }
                        if (m_VPIPK.CurrentDieInfo.IsFailCornerChip[1] == true)
                        {
                            SMMain.SendStatusMsg(SMIPK.VisionName + " : Top Right Corner Chip Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + "." + "Fail Edge Depth : " +
                            m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[1].ToString("0.00um") + ", Setting Max Edge Depth : " + SMIPK.fSettingMaxEdgeDepth.ToString("0.00um"));
                            m_strCornerChipSize = (m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[1] * 100).ToString("00000000");
                        }
                        if (m_VPIPK.CurrentDieInfo.IsFailCornerChip[2] == true)
                        {
                            SMMain.SendStatusMsg(SMIPK.VisionName + " : Bottom Left Corner Chip Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + "." + "Fail Edge Depth : " +
                            m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[2].ToString("0.00um") + ", Setting Max Edge Depth : " + SMIPK.fSettingMaxEdgeDepth.ToString("0.00um"));
                            m_strCornerChipSize = (m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[2] * 100).ToString("00000000");
                        }
                        if (m_VPIPK.CurrentDieInfo.IsFailCornerChip[3] == true)
                        {
                            SMMain.SendStatusMsg(SMIPK.VisionName + " : Bottom Right Corner Chip Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + "." + "Fail Edge Depth : " +
                            m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[3].ToString("0.00um") + ", Setting Max Edge Depth : " + SMIPK.fSettingMaxEdgeDepth.ToString("0.00um"));
                            m_strCornerChipSize = (m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[3] * 100).ToString("00000000");
                        }
                        // Any number of failing corners counts as one event for the depth counter
                        // flag.
                        if (m_VPIPK.CurrentDieInfo.IsFailCornerChip[0] == true || m_VPIPK.CurrentDieInfo.IsFailCornerChip[1] == true || m_VPIPK.CurrentDieInfo.IsFailCornerChip[2] == true || m_VPIPK.CurrentDieInfo.IsFailCornerChip[3] == true)
                        {
                            // Sets the depth counter flag only when neither counter flag is set
                            // yet, so one die raises at most one counter.
                            if (SMIPK.IsIncreaseChipDepthCount == false && SMIPK.IsIncreaseChipLengthCount == false)
                            {
                                SMIPK.IsIncreaseChipDepthCount = true;
                            }
                        }

                        if (m_VPIPK.CurrentDieInfo.IsChipInFail == true)
                        {
                            // The depth and length lines appear only on that machine type, and a
                            // zero value is not printed.
                            if (SMMain.IsMachineMi30R)
                            {
                                if (m_VPIPK.CurrentDieInfo.ChipInDepth != 0)
                                    SMMain.SendStatusMsg("Chip Depth : " + m_VPIPK.CurrentDieInfo.ChipInDepth.ToString("0.00μm"));

                                if (m_VPIPK.CurrentDieInfo.ChipInLength != 0)
                                    SMMain.SendStatusMsg("Chip Length : " + m_VPIPK.CurrentDieInfo.ChipInLength.ToString("0.00μm"));
                            }

                            // The area line prints the measured area with two decimals and the
                            // template's minimum-area setting as stored, without formatting.
                            if (m_VPIPK.CurrentDieInfo.ChipInArea != 0)
                                SMMain.SendStatusMsg("Chip Area : " + m_VPIPK.CurrentDieInfo.ChipInArea.ToString("0.00μm²") + ", Setting Area = " +
                                    SMIPK.Template[SMIPK.TemplateNo].MinChipAreaValue);

                        }
                        // Inner-length layers A, B and C each report up to four sides. A positive
                        // result marks a failing side, in the order left, top, right and bottom
                        // used by the messages.
                        if (SMIPK.IsCheckChipInnerLength == true)
                        {
                            if (m_VPIPK.m_MaxInnerLengthResultA[0] > 0)
                            {
                                // The setting printed is the compensation value, with the
                                // configured unit string after both numbers.
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Left Inner Length A Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Fail Inner Length : " + m_VPIPK.m_MaxInnerLengthResultA[0].ToString("0.00") + SMIPK.ChipInnerLengthUnit + ", Setting Inner Length : " + SMIPK.m_inner_length_compensation + SMIPK.ChipInnerLengthUnit);
                                // Each failing side overwrites the A length field, so with several
                                // failing sides only the last one in the order left, top, right,
                                // bottom is sent. The value times 100 is formatted directly, and
                                // the integer format rounds any fraction.
                                m_strInnerLengthALength = (m_VPIPK.m_MaxInnerLengthResultA[0] * 100).ToString("00000000");
                            }
                            if (m_VPIPK.m_MaxInnerLengthResultA[1] > 0)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Top Inner Length A Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Fail Inner Length : " + m_VPIPK.m_MaxInnerLengthResultA[1].ToString("0.00") + SMIPK.ChipInnerLengthUnit + ", Setting Inner Length : " + SMIPK.m_inner_length_compensation + SMIPK.ChipInnerLengthUnit);
                                m_strInnerLengthALength = (m_VPIPK.m_MaxInnerLengthResultA[1] * 100).ToString("00000000");
                            }
                            if (m_VPIPK.m_MaxInnerLengthResultA[2] > 0)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Right Inner Length A Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Fail Inner Length : " + m_VPIPK.m_MaxInnerLengthResultA[2].ToString("0.00") + SMIPK.ChipInnerLengthUnit + ", Setting Inner Length : " + SMIPK.m_inner_length_compensation + SMIPK.ChipInnerLengthUnit);
                                m_strInnerLengthALength = (m_VPIPK.m_MaxInnerLengthResultA[2] * 100).ToString("00000000");
                            }
                            if (m_VPIPK.m_MaxInnerLengthResultA[3] > 0)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Bottom Inner Length A Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Fail Inner Length : " + m_VPIPK.m_MaxInnerLengthResultA[3].ToString("0.00") + SMIPK.ChipInnerLengthUnit + ", Setting Inner Length : " + SMIPK.m_inner_length_compensation + SMIPK.ChipInnerLengthUnit);
                                m_strInnerLengthALength = (m_VPIPK.m_MaxInnerLengthResultA[3] * 100).ToString("00000000");
                            }
                            // Accumulated inner length reads a per-side map from m_VPIPK. Its
                            // values are in pixels and are converted with the width calibration
                            // for every side, including left and right.
                            if (SMIPK.IsCheckAccumChipInnerLength_A == true)
                            {
                                var dResult = m_VPIPK.GetInnerSideResult();

                                foreach (var item in dResult)
                                {
                                    // Rounded to 4 decimals in um. Times 100 that can leave a
                                    // fraction, which the integer format then rounds.
                                    double dLength = Math.Round((item.Value * m_VPIPK.Calibration.PixelWidth_um), 4);
                                    if (item.Key == EDieSide.Left)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Left Chip Accumulative Inner Length A Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                    else if (item.Key == EDieSide.Bottom)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Bottom Chip Accumulative Inner Length A Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                    else if (item.Key == EDieSide.Top)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Top Chip Accumulative Inner Length A Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                    else if (item.Key == EDieSide.Right)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Right Chip Accumulative Inner Length A Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }

                                    // With several failing sides, only the last one iterated is
                                    // kept.
                                    m_strInnerLengthAAccumLength = (dLength * 100).ToString("00000000");
                                }
                            }
                        }
                        // Layer B repeats the layer A logic with its own result array, unit,
                        // compensation and reply fields.
                        if (SMIPK.IsCheckChipInnerLength_B == true)
                        {
                            if (m_VPIPK.m_MaxInnerLengthResultB[0] > 0)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Left Inner Length B Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Fail Inner Length : " + m_VPIPK.m_MaxInnerLengthResultB[0].ToString("0.00") + SMIPK.ChipInnerLengthUnit_B + ", Setting Inner Length : " + SMIPK.m_inner_length_compensation_B + SMIPK.ChipInnerLengthUnit_B);
                                m_strInnerLengthBLength = (m_VPIPK.m_MaxInnerLengthResultB[0] * 100).ToString("00000000");
                            }
                            if (m_VPIPK.m_MaxInnerLengthResultB[1] > 0)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Top Inner Length B Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Fail Inner Length : " + m_VPIPK.m_MaxInnerLengthResultB[1].ToString("0.00") + SMIPK.ChipInnerLengthUnit_B + ", Setting Inner Length : " + SMIPK.m_inner_length_compensation_B + SMIPK.ChipInnerLengthUnit_B);
                                m_strInnerLengthBLength = (m_VPIPK.m_MaxInnerLengthResultB[1] * 100).ToString("00000000");
                            }
                            if (m_VPIPK.m_MaxInnerLengthResultB[2] > 0)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Right Inner Length B Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Fail Inner Length : " + m_VPIPK.m_MaxInnerLengthResultB[2].ToString("0.00") + SMIPK.ChipInnerLengthUnit_B + ", Setting Inner Length : " + SMIPK.m_inner_length_compensation_B + SMIPK.ChipInnerLengthUnit_B);
                                m_strInnerLengthBLength = (m_VPIPK.m_MaxInnerLengthResultB[2] * 100).ToString("00000000");
                            }
                            if (m_VPIPK.m_MaxInnerLengthResultB[3] > 0)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Bottom Inner Length B Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Fail Inner Length : " + m_VPIPK.m_MaxInnerLengthResultB[3].ToString("0.00") + SMIPK.ChipInnerLengthUnit_B + ", Setting Inner Length : " + SMIPK.m_inner_length_compensation_B + SMIPK.ChipInnerLengthUnit_B);
                                m_strInnerLengthBLength = (m_VPIPK.m_MaxInnerLengthResultB[3] * 100).ToString("00000000");
                            }
                            // Accumulated layer B uses its own side map, with the same
                            // four-decimal rounding and hundredths scaling as layer A.
                            if (SMIPK.IsCheckAccumChipInnerLength_B == true)
                            {
                                var dResult = m_VPIPK.GetInnerSide_B_Result();

                                foreach (var item in dResult)
                                {
                                    double dLength = Math.Round((item.Value * m_VPIPK.Calibration.PixelWidth_um), 4);
                                    if (item.Key == EDieSide.Left)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Left Chip Accumulative Inner Length B Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                    else if (item.Key == EDieSide.Bottom)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Bottom Chip Accumulative Inner Length B Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                    else if (item.Key == EDieSide.Top)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Top Chip Accumulative Inner Length B Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                    else if (item.Key == EDieSide.Right)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Right Chip Accumulative Inner Length B Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }

                                    // As in layer A, the last side iterated is the one sent.
                                    m_strInnerLengthBAccumLength = (dLength * 100).ToString("00000000");
                                }
                            }
                        }
                        // Layer C mirrors layers A and B with its own arrays, unit, compensation
                        // and reply fields.
                        if (SMIPK.IsCheckChipInnerLength_C == true)
                        {
                            if (m_VPIPK.m_MaxInnerLengthResultC[0] > 0)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Left Inner Length C Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Fail Inner Length : " + m_VPIPK.m_MaxInnerLengthResultC[0].ToString("0.00") + SMIPK.ChipInnerLengthUnit_C + ", Setting Inner Length : " + SMIPK.m_inner_length_compensation_C + SMIPK.ChipInnerLengthUnit_C);
                                m_strInnerLengthCLength = (m_VPIPK.m_MaxInnerLengthResultC[0] * 100).ToString("00000000");
                            }
                            if (m_VPIPK.m_MaxInnerLengthResultC[1] > 0)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Top Inner Length C Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Fail Inner Length : " + m_VPIPK.m_MaxInnerLengthResultC[1].ToString("0.00") + SMIPK.ChipInnerLengthUnit_C + ", Setting Inner Length : " + SMIPK.m_inner_length_compensation_C + SMIPK.ChipInnerLengthUnit_C);
                                m_strInnerLengthCLength = (m_VPIPK.m_MaxInnerLengthResultC[1] * 100).ToString("00000000");
                            }
                            if (m_VPIPK.m_MaxInnerLengthResultC[2] > 0)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Right Inner Length C Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Fail Inner Length : " + m_VPIPK.m_MaxInnerLengthResultC[2].ToString("0.00") + SMIPK.ChipInnerLengthUnit_C + ", Setting Inner Length : " + SMIPK.m_inner_length_compensation_C + SMIPK.ChipInnerLengthUnit_C);
                                m_strInnerLengthCLength = (m_VPIPK.m_MaxInnerLengthResultC[2] * 100).ToString("00000000");
                            }
                            if (m_VPIPK.m_MaxInnerLengthResultC[3] > 0)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Bottom Inner Length C Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Fail Inner Length : " + m_VPIPK.m_MaxInnerLengthResultC[3].ToString("0.00") + SMIPK.ChipInnerLengthUnit_C + ", Setting Inner Length : " + SMIPK.m_inner_length_compensation_C + SMIPK.ChipInnerLengthUnit_C);
                                m_strInnerLengthCLength = (m_VPIPK.m_MaxInnerLengthResultC[3] * 100).ToString("00000000");
                            }
                            if (SMIPK.IsCheckAccumChipInnerLength_C == true)
                            {
                                var dResult = m_VPIPK.GetInnerSide_C_Result();
                                foreach (var item in dResult)
                                {
                                    double dLength = Math.Round((item.Value * m_VPIPK.Calibration.PixelWidth_um), 4);
                                    if (item.Key == EDieSide.Left)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Left Chip Accumulative Inner Length C Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                    else if (item.Key == EDieSide.Bottom)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Bottom Chip Accumulative Inner Length C Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                    else if (item.Key == EDieSide.Top)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Top Chip Accumulative Inner Length C Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                    else if (item.Key == EDieSide.Right)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Right Chip Accumulative Inner Length C Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }

                                    // For layer C, too, the last side iterated is the one sent.
                                    m_strInnerLengthCAccumLength = (dLength * 100).ToString("00000000");
                                }
                            }
                        }

                        #region Five Layer Inner Length
                        // The five-layer checks read the same A, B and C arrays as the
                        // inner-length checks above, plus D and E. They only log, filling no reply
                        // field, and their messages use the five-layer units and limits instead of
                        // the compensation values.
                        if (m_VPIPK.IsDepthA)
                        {
                            if (m_VPIPK.m_MaxInnerLengthResultA[0] > 0)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Left Inner Length A Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Fail Inner Length : " + m_VPIPK.m_MaxInnerLengthResultA[0].ToString("0.00") + SMIPK.FiveLayerInnerLengthUnit_A + ", Setting Inner Length : " + SMIPK.m_FiveLayerInnerLength_A + SMIPK.FiveLayerInnerLengthUnit_A);
                            }
                            if (m_VPIPK.m_MaxInnerLengthResultA[1] > 0)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Top Inner Length A Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Fail Inner Length : " + m_VPIPK.m_MaxInnerLengthResultA[1].ToString("0.00") + SMIPK.FiveLayerInnerLengthUnit_A + ", Setting Inner Length : " + SMIPK.m_FiveLayerInnerLength_A + SMIPK.FiveLayerInnerLengthUnit_A);
                            }
                            if (m_VPIPK.m_MaxInnerLengthResultA[2] > 0)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Right Inner Length A Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Fail Inner Length : " + m_VPIPK.m_MaxInnerLengthResultA[2].ToString("0.00") + SMIPK.FiveLayerInnerLengthUnit_A + ", Setting Inner Length : " + SMIPK.m_FiveLayerInnerLength_A + SMIPK.FiveLayerInnerLengthUnit_A);
                            }
                            if (m_VPIPK.m_MaxInnerLengthResultA[3] > 0)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Bottom Inner Length A Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Fail Inner Length : " + m_VPIPK.m_MaxInnerLengthResultA[3].ToString("0.00") + SMIPK.FiveLayerInnerLengthUnit_A + ", Setting Inner Length : " + SMIPK.m_FiveLayerInnerLength_A + SMIPK.FiveLayerInnerLengthUnit_A);
                            }
                            // Accumulated five-layer A reads the same side map as the inner-length
                            // A check above, so its numbers match that check's messages.
                            if (SMIPK.IsCheckFiveLayerAccumChipLength_A == true)
                            {
                                var dResult = m_VPIPK.GetInnerSideResult();

                                foreach (var item in dResult)
                                {
                                    double dLength = Math.Round((item.Value * m_VPIPK.Calibration.PixelWidth_um), 4);
                                    if (item.Key == EDieSide.Left)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Left Chip Accumulative Inner Length A Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                    else if (item.Key == EDieSide.Bottom)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Bottom Chip Accumulative Inner Length A Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                    else if (item.Key == EDieSide.Top)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Top Chip Accumulative Inner Length A Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                    else if (item.Key == EDieSide.Right)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Right Chip Accumulative Inner Length A Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                }
                            }
                        }
                        // Layer B in five-layer form logs from the B array and the B side map,
                        // with the five-layer B unit and limit.
                        if (m_VPIPK.IsDepthB)
                        {
                            if (m_VPIPK.m_MaxInnerLengthResultB[0] > 0)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Left Inner Length B Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Fail Inner Length : " + m_VPIPK.m_MaxInnerLengthResultB[0].ToString("0.00") + SMIPK.FiveLayerInnerLengthUnit_B + ", Setting Inner Length : " + SMIPK.m_FiveLayerInnerLength_B + SMIPK.FiveLayerInnerLengthUnit_B);
                            }
                            if (m_VPIPK.m_MaxInnerLengthResultB[1] > 0)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Top Inner Length B Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Fail Inner Length : " + m_VPIPK.m_MaxInnerLengthResultB[1].ToString("0.00") + SMIPK.FiveLayerInnerLengthUnit_B + ", Setting Inner Length : " + SMIPK.m_FiveLayerInnerLength_B + SMIPK.FiveLayerInnerLengthUnit_B);
                            }
                            if (m_VPIPK.m_MaxInnerLengthResultB[2] > 0)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Right Inner Length B Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Fail Inner Length : " + m_VPIPK.m_MaxInnerLengthResultB[2].ToString("0.00") + SMIPK.FiveLayerInnerLengthUnit_B + ", Setting Inner Length : " + SMIPK.m_FiveLayerInnerLength_B + SMIPK.FiveLayerInnerLengthUnit_B);
                            }
                            if (m_VPIPK.m_MaxInnerLengthResultB[3] > 0)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Bottom Inner Length B Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Fail Inner Length : " + m_VPIPK.m_MaxInnerLengthResultB[3].ToString("0.00") + SMIPK.FiveLayerInnerLengthUnit_B + ", Setting Inner Length : " + SMIPK.m_FiveLayerInnerLength_B + SMIPK.FiveLayerInnerLengthUnit_B);
                            }
                            if (SMIPK.IsCheckFiveLayerAccumChipLength_B == true)
                            {
                                var dResult = m_VPIPK.GetInnerSide_B_Result();

                                foreach (var item in dResult)
                                {
                                    double dLength = Math.Round((item.Value * m_VPIPK.Calibration.PixelWidth_um), 4);
                                    if (item.Key == EDieSide.Left)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Left Chip Accumulative Inner Length B Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                    else if (item.Key == EDieSide.Bottom)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Bottom Chip Accumulative Inner Length B Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                    else if (item.Key == EDieSide.Top)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Top Chip Inner Accumulative Length B Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                    else if (item.Key == EDieSide.Right)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Right Chip Inner Accumulative Length B Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                }
                            }
                        }
                        // Layer C in five-layer form follows the same pattern with its own C unit
                        // and limit.
                        if (m_VPIPK.IsDepthC)
                        {
                            if (m_VPIPK.m_MaxInnerLengthResultC[0] > 0)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Left Inner Length C Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Fail Inner Length : " + m_VPIPK.m_MaxInnerLengthResultC[0].ToString("0.00") + SMIPK.FiveLayerInnerLengthUnit_C + ", Setting Inner Length : " + SMIPK.m_FiveLayerInnerLength_C + SMIPK.FiveLayerInnerLengthUnit_C);
                            }
                            if (m_VPIPK.m_MaxInnerLengthResultC[1] > 0)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Top Inner Length C Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Fail Inner Length : " + m_VPIPK.m_MaxInnerLengthResultC[1].ToString("0.00") + SMIPK.FiveLayerInnerLengthUnit_C + ", Setting Inner Length : " + SMIPK.m_FiveLayerInnerLength_C + SMIPK.FiveLayerInnerLengthUnit_C);
                            }
                            if (m_VPIPK.m_MaxInnerLengthResultC[2] > 0)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Right Inner Length C Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Fail Inner Length : " + m_VPIPK.m_MaxInnerLengthResultC[2].ToString("0.00") + SMIPK.FiveLayerInnerLengthUnit_C + ", Setting Inner Length : " + SMIPK.m_FiveLayerInnerLength_C + SMIPK.FiveLayerInnerLengthUnit_C);
                            }
                            if (m_VPIPK.m_MaxInnerLengthResultC[3] > 0)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Bottom Inner Length C Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Fail Inner Length : " + m_VPIPK.m_MaxInnerLengthResultC[3].ToString("0.00") + SMIPK.FiveLayerInnerLengthUnit_C + ", Setting Inner Length : " + SMIPK.m_FiveLayerInnerLength_C + SMIPK.FiveLayerInnerLengthUnit_C);
                            }
                            if (SMIPK.IsCheckFiveLayerAccumChipLength_C == true)
                            {
                                var dResult = m_VPIPK.GetInnerSide_C_Result();
                                foreach (var item in dResult)
                                {
                                    double dLength = Math.Round((item.Value * m_VPIPK.Calibration.PixelWidth_um), 4);
                                    if (item.Key == EDieSide.Left)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Left Chip Accumulative Inner Length C Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                    else if (item.Key == EDieSide.Bottom)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Bottom Chip Accumulative Inner Length C Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                    else if (item.Key == EDieSide.Top)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Top Chip Accumulative Inner Length C Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                    else if (item.Key == EDieSide.Right)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Right Chip Accumulative Inner Length C Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                }
                            }
                        }
                        // Layers D and E are checked only in this five-layer form. They have no
                        // inner-length counterpart and no reply field.
                        if (m_VPIPK.IsDepthD)
                        {
                            if (m_VPIPK.m_MaxInnerLengthResultD[0] > 0)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Left Inner Length D Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Fail Inner Length : " + m_VPIPK.m_MaxInnerLengthResultD[0].ToString("0.00") + SMIPK.FiveLayerInnerLengthUnit_D + ", Setting Inner Length : " + SMIPK.m_FiveLayerInnerLength_D + SMIPK.FiveLayerInnerLengthUnit_D);
                            }
                            if (m_VPIPK.m_MaxInnerLengthResultD[1] > 0)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Top Inner Length D Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Fail Inner Length : " + m_VPIPK.m_MaxInnerLengthResultD[1].ToString("0.00") + SMIPK.FiveLayerInnerLengthUnit_D + ", Setting Inner Length : " + SMIPK.m_FiveLayerInnerLength_D + SMIPK.FiveLayerInnerLengthUnit_D);
                            }
                            if (m_VPIPK.m_MaxInnerLengthResultD[2] > 0)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Right Inner Length D Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Fail Inner Length : " + m_VPIPK.m_MaxInnerLengthResultD[2].ToString("0.00") + SMIPK.FiveLayerInnerLengthUnit_D + ", Setting Inner Length : " + SMIPK.m_FiveLayerInnerLength_D + SMIPK.FiveLayerInnerLengthUnit_D);
                            }
                            if (m_VPIPK.m_MaxInnerLengthResultD[3] > 0)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Bottom Inner Length D Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Fail Inner Length : " + m_VPIPK.m_MaxInnerLengthResultD[3].ToString("0.00") + SMIPK.FiveLayerInnerLengthUnit_D + ", Setting Inner Length : " + SMIPK.m_FiveLayerInnerLength_D + SMIPK.FiveLayerInnerLengthUnit_D);
                            }
                            if (SMIPK.IsCheckFiveLayerAccumChipLength_D == true)
                            {
                                var dResult = m_VPIPK.GetInnerSide_D_Result();

                                foreach (var item in dResult)
                                {
                                    double dLength = Math.Round((item.Value * m_VPIPK.Calibration.PixelWidth_um), 4);
                                    if (item.Key == EDieSide.Left)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Left Chip Accumulative Inner Length D Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                    else if (item.Key == EDieSide.Bottom)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Bottom Chip Accumulative Inner Length D Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                    else if (item.Key == EDieSide.Top)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Top Chip Accumulative Inner Length D Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                    else if (item.Key == EDieSide.Right)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Right Chip Accumulative Inner Length D Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                }
                            }
                        }
                        if (m_VPIPK.IsDepthE)
                        {
                            if (m_VPIPK.m_MaxInnerLengthResultE[0] > 0)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Left Inner Length E Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Fail Inner Length : " + m_VPIPK.m_MaxInnerLengthResultE[0].ToString("0.00") + SMIPK.FiveLayerInnerLengthUnit_E + ", Setting Inner Length : " + SMIPK.m_FiveLayerInnerLength_E + SMIPK.FiveLayerInnerLengthUnit_E);
                            }
                            if (m_VPIPK.m_MaxInnerLengthResultE[1] > 0)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Top Inner Length E Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Fail Inner Length : " + m_VPIPK.m_MaxInnerLengthResultE[1].ToString("0.00") + SMIPK.FiveLayerInnerLengthUnit_E + ", Setting Inner Length : " + SMIPK.m_FiveLayerInnerLength_E + SMIPK.FiveLayerInnerLengthUnit_E);
                            }
                            if (m_VPIPK.m_MaxInnerLengthResultE[2] > 0)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Right Inner Length E Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Fail Inner Length : " + m_VPIPK.m_MaxInnerLengthResultE[2].ToString("0.00") + SMIPK.FiveLayerInnerLengthUnit_E + ", Setting Inner Length : " + SMIPK.m_FiveLayerInnerLength_E + SMIPK.FiveLayerInnerLengthUnit_E);
                            }
                            if (m_VPIPK.m_MaxInnerLengthResultE[3] > 0)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Bottom Inner Length E Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Fail Inner Length : " + m_VPIPK.m_MaxInnerLengthResultE[3].ToString("0.00") + SMIPK.FiveLayerInnerLengthUnit_E + ", Setting Inner Length : " + SMIPK.m_FiveLayerInnerLength_E + SMIPK.FiveLayerInnerLengthUnit_E);
                            }
                            if (SMIPK.IsCheckFiveLayerAccumChipLength_E == true)
                            {
                                var dResult = m_VPIPK.GetInnerSide_E_Result();

                                foreach (var item in dResult)
                                {
                                    double dLength = Math.Round((item.Value * m_VPIPK.Calibration.PixelWidth_um), 4);
                                    if (item.Key == EDieSide.Left)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Left Chip Accumulative Inner Length E Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                    else if (item.Key == EDieSide.Bottom)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Bottom Chip Accumulative Inner Length E Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                    else if (item.Key == EDieSide.Top)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Top Chip Accumulative Inner Length E Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                    else if (item.Key == EDieSide.Right)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Right Chip Accumulative Inner Length E Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                }
                            }
                        }
                        #endregion

                        // The category is chosen here. A red-zone chip-in failure gives CHIP,
                        // while a failure that came only from the corners takes the else branch
                        // and gives CornerChip.
                        if (m_VPIPK.CurrentDieInfo.IsChipInFail == true)
                        {
                            SMIPK.CurrentDieResult = VisionCategory.CHIP;
                            // The summary message is logged after the detail lines above, tagged
                            // "(Retry)" on a production retry.
                            if (!SMIPK.m_bProdRetry)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " Red Zone Chip Fail. Template " + (SMIPK.TemplateNo + 1).ToString());

                            }
                            else
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " (Retry) : Red Zone Chip Fail. Template " + (SMIPK.TemplateNo + 1).ToString());
                            }
                            // With unit edge in use, area, depth and length are judged again
                            // against the template to choose which detail messages to log. These
                            // flags change neither the category nor the letter.
                            if (SMIPK.IsUseUnitEdge)
                            {
                                bool bChipAreaFail = false;
                                bool bChipWidthFail = false;
                                bool bChipLengthFail = false;

                                float fChipDepth = 0;
                                float fChipLength = 0;

                                // Area fails only when strictly greater than MinChipAreaValue.
                                // Depth and length below use the same strict greater-than test
                                // against their own template values.
                                if (SMIPK.IsCheckChipArea && m_VPIPK.CurrentDieInfo.ChipInArea > SMIPK.Template[SMIPK.TemplateNo].MinChipAreaValue)
                                {
                                    bChipAreaFail = true;
                                }

                                if (SMIPK.IsCheckChipWidth)
                                {
                                    fChipDepth = m_VPIPK.CurrentDieInfo.ChipInDepth;
                                    // The unit is compared as a string with "%". Any other value
                                    // leaves the depth as measured.
                                    if (SMIPK.ChipDepthUnit == "%")
                                    {
                                        // Percent depth is the chip depth over the die height in
                                        // um, times 100. Example: 25 um on a 500 um die is 5%. A
                                        // die height of zero would make this infinite or NaN.
                                        fChipDepth = (fChipDepth / (m_VPIPK.CurrentDieInfo.Size.Height * m_VPIPK.Calibration.PixelHeight_um)) * 100;
                                    }
                                    // Example: in percent mode a depth of 5.2% against a setting
                                    // of 5 fails, while exactly 5 passes.
                                    if (fChipDepth > SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue)
                                    {
                                        bChipWidthFail = true;
                                    }
                                }

                                if (SMIPK.IsCheckChipLength)
                                {
                                    fChipLength = m_VPIPK.CurrentDieInfo.ChipInLength;
                                    // Length converts the same way, but against the die width in
                                    // um instead of the height.
                                    if (SMIPK.ChipLengthUnit == "%")
                                    {
                                        // Percent length is the chip length over the die width in
                                        // um. Example: 50 um on a 1000 um die is 5%.
                                        fChipLength = (fChipLength / (m_VPIPK.CurrentDieInfo.Size.Width * m_VPIPK.Calibration.PixelWidth_um)) * 100;
                                    }
                                    if (fChipLength > SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue)
                                    {
                                        bChipLengthFail = true;
                                    }
                                }


                                // The detailed messages need the red-zone setting, at least one
                                // failing flag and an empty builder. The builder is always empty
                                // here because this whole branch already required it.
                                if (SMIPK.IsCheckRedZoneChip)
                                {
                                    if (bChipAreaFail || bChipWidthFail || bChipLengthFail)
                                    {
                                        if (m_sbStatus.Length == 0)
                                        {
                                            // The area is cast to int before "0.00" formatting, so
                                            // 123.7 um² prints as "123.00".
                                            if (SMIPK.IsCheckChipArea)
                                            {
                                                if (bChipAreaFail)
                                                {
                                                    SMMain.SendStatusMsg(string.Format(SMIPK.VisionFullName + " : Chip In Fail. Template {0}." +
                                                    " Current Die Chip Area: {1}um², Setting Chip Area : {2}um²", SMIPK.TemplateNo + 1,
                                                    ((int)m_VPIPK.CurrentDieInfo.ChipInArea).ToString("0.00"),
                                                    SMIPK.Template[SMIPK.TemplateNo].MinChipAreaValue.ToString("0.00")));
                                                }
                                            }
                                            // The generic depth and length messages are logged
                                            // only when no inner-length layer check is active.
                                            // When layer checks are on, the per-layer messages
                                            // above already carry those measurements.
                                            if (!SMIPK.IsEnableInnerLength && !SMIPK.IsFiveLayerInnerLength ||
                                               SMIPK.IsEnableInnerLength && !SMIPK.IsCheckChipInnerLength && !SMIPK.IsCheckChipInnerLength_B && !SMIPK.IsCheckChipInnerLength_C ||
                                               SMIPK.IsFiveLayerInnerLength && !SMIPK.IsCheckChipDepthA && !SMIPK.IsCheckChipDepthB && !SMIPK.IsCheckChipDepthC && !SMIPK.IsCheckChipDepthD && !SMIPK.IsCheckChipDepthE
                                               )
                                            {
                                                // The depth and length lines print the value
                                                // followed by the configured unit string, so percent
                                                // mode shows "%" after both the value and the
                                                // setting.
                                                if (SMIPK.IsCheckChipWidth)
                                                {
                                                    if (bChipWidthFail)
                                                    {
                                                        SMMain.SendStatusMsg(string.Format(SMIPK.VisionFullName + " : Chip In Fail. Current Die Chip Depth: {0}{2}" +
                                                        ", Setting Chip Depth: {1}{2}", fChipDepth.ToString("0.00"),
                                                        SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue.ToString("0.00"), SMIPK.ChipDepthUnit));
                                                    }
                                                }
                                                if (SMIPK.IsCheckChipLength)
                                                {
                                                    if (bChipLengthFail)
                                                    {
                                                        SMMain.SendStatusMsg(string.Format(SMIPK.VisionFullName + " : Chip In Fail. Current Die Chip Length: {0}{2}"
                                                                        + ", Setting Chip Length: {1}{2}", fChipLength.ToString("0.00"),
                                                                    SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue.ToString("0.00"), SMIPK.ChipLengthUnit));
                                                    }
                                                }
                                            }

                                        }
                                    }
                                }
                            }

                            // Only the side reported as largest picks an ROI compensation. Other
                            // side names leave it at 0.
                            if (SMIPK.IsUseChipROI && SMIPK.IsCheckRedZoneChip)
                            {
                                float fCompensation = 0;
                                // The side is matched as a plain string with four cases. The
                                // bottom compensation is chosen by the name "Down", which is also
                                // the name the message prints.
                                switch (m_VPIPK.LargestChipROISide)
                                {
                                    case "Left":
                                        fCompensation = SMIPK.fChipInROILeftCompensation;
                                        break;
                                    case "Right":
                                        fCompensation = SMIPK.fChipInROIRightCompensation;
                                        break;
                                    case "Top":
                                        fCompensation = SMIPK.fChipInROITopCompensation;
                                        break;
                                    case "Down":
                                        fCompensation = SMIPK.fChipInROIBottomCompensation;
                                        break;
                                }

                                // The message prints the raw ChipInDepth in um together with the
                                // chosen side's compensation. It is logged whenever chip ROI and
                                // red zone are both on, whether or not unit edge is used.
                                SMMain.SendStatusMsg(string.Format(SMIPK.VisionFullName + " : Chip In Fail. Current Die Chip Depth: {0}um, Setting " + m_VPIPK.LargestChipROISide +
                                        " Chip ROI: {1}um", m_VPIPK.CurrentDieInfo.ChipInDepth.ToString("0.00"), fCompensation.ToString("0.00")));

                            }
                        }
                        else
                        {
                            // The search starts at 0, so when no corner depth is positive
                            // ChipInDepth becomes 0.
                            float maxChipDep = 0;

                            // When no red-zone chip failed, the deepest failing corner depth is
                            // written back into ChipInDepth and ChipInLength is zeroed. Readers of
                            // CurrentDieInfo after this method then see the corner chip as the
                            // chip result. The reply strings were already built from the values
                            // that existed before this overwrite.
                            for (int i = 0; i < 4; i++)
                            {
                                if (m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[i] > maxChipDep)
                                {
                                    maxChipDep = m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[i];
                                }
                            }
                            // This overwrites data owned by m_VPIPK, not a local copy. Anything
                            // that reads ChipInDepth later gets this corner value.
                            m_VPIPK.CurrentDieInfo.ChipInDepth = maxChipDep;
                            m_VPIPK.CurrentDieInfo.ChipInLength = 0;


                            // CornerChip is what the letter choice just below tests to pick a
                            // corner letter.
                            SMIPK.CurrentDieResult = VisionCategory.CornerChip;
                        }
                    }

                    // Corner-only chip failures get "C" for these customers. Everyone else gets
                    // "H".
                    if (SMIPK.CurrentDieResult == VisionCategory.CornerChip)
                    {
                        if (SMMain.CustomerCode == "TELNELIA" || SMMain.CustomerCode == "GARRITOR" || SMMain.CustomerCode == "LANLETOR")
                        {
                            m_sbStatus.Append("C");
                        }
                        else
                        {
                            m_sbStatus.Append("H");
                        }
                    }
                    else
                    {
                        m_sbStatus.Append("H");
                    }

                    // The chip letter for the five-character reply is set even when chip was not
                    // the first failing check.
                    if (SMMain.CustomerCode == "LANLETOR")
                    { m_ChipResult = "H"; }
                }
                #endregion

                // Purple zone failures are logged only and never change the status.
                if (SMMain.IsInspectPurpleZoneChip)
                {
                    // This needs both the global purple-zone option and this vision's red-zone
                    // setting. It appends no letter and sets no category.
                    if (SMIPK.IsCheckRedZoneChip && m_VPIPK.CurrentDieInfo.IsPurpleChipInFail == true)
                    {
                        SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Purple Zone Chip Fail. Template " + (SMIPK.TemplateNo + 1).ToString());
                    }
                }

                #region Unit Edge Chip
                // Accumulated side-chip checks need all five settings. They act only while the
                // builder is empty, so a die already failed by the chip block above is not checked
                // again here.
                if (SMIPK.IsCheckRedZoneChip && SMMain.IsInspectChipWithUnitEdge && SMIPK.IsUseUnitEdge && SMIPK.IsByPassTNR == false && SMIPK.IsCheckChipAccum)
                {
                    if (SMIPK.ChipAccLengthUnit == "%")
                    {
                        // In percent mode the accumulated chip length on a side is divided by the
                        // die size along that side, both in pixels, so calibration cancels.
                        // Example: 120 px of chips on a 400 px wide top edge is 30%, which fails
                        // against a setting of 25. The m_sbStatus.Length == 0 term means only the
                        // first failing side is reported and flagged.
                        if (m_VPIPK.ChipAccumLength[0] / m_VPIPK.CurrentDieInfo.Size.Width * 100 > SMIPK.Template[SMIPK.TemplateNo].MinChipAccumValue && m_sbStatus.Length == 0)
                        {
                            SMIPK.bIsFailTopAccum = true;
                            // The ratio is clamped to 1 so the "0.00%" format, which multiplies by
                            // 100, never shows more than 100.00%. The comparison above used the
                            // unclamped value.
                            double m_dDiff = (m_VPIPK.ChipAccumLength[0]) / m_VPIPK.CurrentDieInfo.Size.Width;
                            if (m_dDiff > 1)
                            { m_dDiff = 1; }
                            SMMain.SendStatusMsg(SMIPK.VisionName + " : Top Side Chip Fail. Chip Length Percentage = " + m_dDiff.ToString("0.00%"));
                            SMIPK.CurrentDieResult = VisionCategory.CHIP;
                            m_sbStatus.Append("H");
                            if (SMMain.CustomerCode == "LANLETOR")
                            { m_ChipResult = "H"; }
                        }
                        // Index 1 is the right side, measured against height. Indexes 0 and 2 use
                        // width, 1 and 3 use height, matching the side flags set in each branch.
                        if (m_VPIPK.ChipAccumLength[1] / m_VPIPK.CurrentDieInfo.Size.Height * 100 > SMIPK.Template[SMIPK.TemplateNo].MinChipAccumValue && m_sbStatus.Length == 0)
                        {
                            SMIPK.bIsFailRightAccum = true;
                            double m_dDiff = (m_VPIPK.ChipAccumLength[1]) / m_VPIPK.CurrentDieInfo.Size.Height;
                            if (m_dDiff > 1)
                            { m_dDiff = 1; }
                            SMMain.SendStatusMsg(SMIPK.VisionName + " : Right Side Chip Fail. Chip Length Percentage = " + m_dDiff.ToString("0.00%"));
                            SMIPK.CurrentDieResult = VisionCategory.CHIP;
                            m_sbStatus.Append("H");
                            if (SMMain.CustomerCode == "LANLETOR")
                            { m_ChipResult = "H"; }
                        }
                        // Index 2 is the bottom edge, logged as Down, and measured against the
                        // width like the top edge.
                        if (m_VPIPK.ChipAccumLength[2] / m_VPIPK.CurrentDieInfo.Size.Width * 100 > SMIPK.Template[SMIPK.TemplateNo].MinChipAccumValue && m_sbStatus.Length == 0)
                        {
                            SMIPK.bIsFailDownAccum = true;
                            double m_dDiff = (m_VPIPK.ChipAccumLength[2]) / m_VPIPK.CurrentDieInfo.Size.Width;
                            if (m_dDiff > 1)
                            { m_dDiff = 1; }
                            SMMain.SendStatusMsg(SMIPK.VisionName + " : Down Side Chip Fail. Chip Length Percentage = " + m_dDiff.ToString("0.00%"));
                            SMIPK.CurrentDieResult = VisionCategory.CHIP;
                            m_sbStatus.Append("H");
                            if (SMMain.CustomerCode == "LANLETOR")
                            { m_ChipResult = "H"; }
                        }
                        // Index 3 is the left edge, the last side checked and measured against the
                        // height.
                        if (m_VPIPK.ChipAccumLength[3] / m_VPIPK.CurrentDieInfo.Size.Height * 100 > SMIPK.Template[SMIPK.TemplateNo].MinChipAccumValue && m_sbStatus.Length == 0)
                        {
                            SMIPK.bIsFailLeftAccum = true;
                            double m_dDiff = (m_VPIPK.ChipAccumLength[3]) / m_VPIPK.CurrentDieInfo.Size.Height;
                            if (m_dDiff > 1)
                            { m_dDiff = 1; }
                            SMMain.SendStatusMsg(SMIPK.VisionName + " : Left Side Chip Fail. Chip Length Percentage = " + m_dDiff.ToString("0.00%"));
                            SMIPK.CurrentDieResult = VisionCategory.CHIP;
                            m_sbStatus.Append("H");
                            if (SMMain.CustomerCode == "LANLETOR")
                            { m_ChipResult = "H"; }
                        }
                    }
                    else  //Legacy millimeter method
                    {
                        // Millimeter mode compares the accumulated length, converted to um,
                        // directly with MinChipAccumValue. Width calibration is used for top and
                        // bottom, height calibration for the sides.
                        if (m_VPIPK.ChipAccumLength[0] * m_VPIPK.Calibration.PixelWidth_um > SMIPK.Template[SMIPK.TemplateNo].MinChipAccumValue && m_sbStatus.Length == 0)
                        {
                            SMIPK.bIsFailTopAccum = true;
                            double m_dChipLength = m_VPIPK.ChipAccumLength[0] * m_VPIPK.Calibration.PixelWidth_um;
                            // Example: 48 px at 2.5 um/px is 120 um, which fails a setting of 100
                            // and prints "120.00um".
                            SMMain.SendStatusMsg(SMIPK.VisionName + " : Top Side Chip Fail. Accumulative Chip Length = " + m_dChipLength.ToString("0.00") + "um");
                            SMIPK.CurrentDieResult = VisionCategory.CHIP;
                            m_sbStatus.Append("H");
                            if (SMMain.CustomerCode == "LANLETOR")
                            { m_ChipResult = "H"; }
                        }
                        // Left and right use the height calibration, while top and down use the
                        // width calibration.
                        if (m_VPIPK.ChipAccumLength[1] * m_VPIPK.Calibration.PixelHeight_um > SMIPK.Template[SMIPK.TemplateNo].MinChipAccumValue && m_sbStatus.Length == 0)
                        {
                            SMIPK.bIsFailRightAccum = true;
                            double m_dChipLength = m_VPIPK.ChipAccumLength[1] * m_VPIPK.Calibration.PixelHeight_um;
                            SMMain.SendStatusMsg(SMIPK.VisionName + " : Right Side Chip Fail. Accumulative Chip Length = " + m_dChipLength.ToString("0.00") + "um");
                            SMIPK.CurrentDieResult = VisionCategory.CHIP;
                            m_sbStatus.Append("H");
                            if (SMMain.CustomerCode == "LANLETOR")
                            { m_ChipResult = "H"; }
                        }
                        if (m_VPIPK.ChipAccumLength[2] * m_VPIPK.Calibration.PixelWidth_um > SMIPK.Template[SMIPK.TemplateNo].MinChipAccumValue && m_sbStatus.Length == 0)
                        {
                            SMIPK.bIsFailDownAccum = true;
                            double m_dChipLength = m_VPIPK.ChipAccumLength[2] * m_VPIPK.Calibration.PixelWidth_um;
                            SMMain.SendStatusMsg(SMIPK.VisionName + " : Down Side Chip Fail. Accumulative Chip Length = " + m_dChipLength.ToString("0.00") + "um");
                            SMIPK.CurrentDieResult = VisionCategory.CHIP;
                            m_sbStatus.Append("H");
                            if (SMMain.CustomerCode == "LANLETOR")
                            { m_ChipResult = "H"; }
                        }
                        if (m_VPIPK.ChipAccumLength[3] * m_VPIPK.Calibration.PixelHeight_um > SMIPK.Template[SMIPK.TemplateNo].MinChipAccumValue && m_sbStatus.Length == 0)
                        {
                            SMIPK.bIsFailLeftAccum = true;
                            double m_dChipLength = m_VPIPK.ChipAccumLength[3] * m_VPIPK.Calibration.PixelHeight_um;
                            SMMain.SendStatusMsg(SMIPK.VisionName + " : Left Side Chip Fail. Accumulative Chip Length = " + m_dChipLength.ToString("0.00") + "um");
                            SMIPK.CurrentDieResult = VisionCategory.CHIP;
                            m_sbStatus.Append("H");
                            if (SMMain.CustomerCode == "LANLETOR")
                            { m_ChipResult = "H"; }
                        }
                    }
                }
                #endregion

                // This reads the previous die's status for the "H" test. An "H" already set for
                // this die only stops the category change.
                if (SMIPK.IsCheckYellowZoneChip && m_VPIPK.CurrentDieInfo.IsChipOutFail == true
                    && !m_strStatus.ToString().Contains("H") && SMIPK.IsByPassTNR == false)
                {
                    // Yellow zone sets the ChipOut category and shares the "H" letter with
                    // red-zone chip failures.
                    if (m_sbStatus.Length == 0)
                    {
                        if (!SMIPK.m_bProdRetry)
                        {
                            SMMain.SendStatusMsg(SMIPK.VisionName + " : Yellow Zone Chip Fail. Template " + (SMIPK.TemplateNo + 1).ToString());
                        }
                        else
                        {
                            SMMain.SendStatusMsg(SMIPK.VisionName + "(Retry) : Yellow Zone Chip Fail. Template " + (SMIPK.TemplateNo + 1).ToString());
                        }

                        SMIPK.CurrentDieResult = VisionCategory.ChipOut;
                    }

                    m_sbStatus.Append("H");
                    if (SMMain.CustomerCode == "LANLETOR")
                    { m_ChipResult = "H"; }
                }
                #region Contamination
                // Contamination is judged in two steps. These tests only set the local flags, then
                // one combined test decides the verdict.
                if (SMIPK.IsCheckContamArea)
                {
                    // ContamArea is converted to um² with both calibrations. Example: 40 px² at
                    // 2.5 by 2.5 um/px is 250 um², which fails a setting of 200.
                    if (m_VPIPK.CurrentDieInfo.ContamArea * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um > SMIPK.Template[SMIPK.TemplateNo].ContamValue)
                    {
                        blnContamTol1 = true;
                    }
                }
                if (SMIPK.IsCheckContamAreaPctg)
                {
                    // "Total" mode sums all contamination (Contam). The other mode uses only
                    // ContamArea, which the log message calls the biggest piece.
                    if (SMIPK.IsAddUpTotalContamArea)//total
                    {
                        // The percentage is contamination area over die area, with both converted
                        // to um², so calibration cancels. Example: 200 px² of contamination on a
                        // 100x100 px die is 2%. The setting is truncated to an int, so a limit of
                        // 2.9 acts as 2.
                        if (((m_VPIPK.CurrentDieInfo.Contam * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) / (m_VPIPK.CurrentDieInfo.Size.Width * m_VPIPK.CurrentDieInfo.Size.Height * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) * 100) > (int)SMIPK.Template[SMIPK.TemplateNo].ContamPctgValue)
                        {
                            blnContamPctgTol1 = true;
                        }
                    }
                    else
                    {
                        if (((m_VPIPK.CurrentDieInfo.ContamArea * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) / (m_VPIPK.CurrentDieInfo.Size.Width * m_VPIPK.CurrentDieInfo.Size.Height * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) * 100) > (int)SMIPK.Template[SMIPK.TemplateNo].ContamPctgValue)
                        {
                            blnContamPctgTol1 = true;
                        }
                    }
                }
                // Without AND mode, width and length are separate failures.
                if (SMIPK.IsCheckContamWidth && !SMIPK.bIsContamAnd)
                {
                    // Width is tested with the width calibration and length with the height
                    // calibration.
                    if (m_VPIPK.CurrentDieInfo.ContamWidth * m_VPIPK.Calibration.PixelWidth_um > SMIPK.Template[SMIPK.TemplateNo].ContamWidthValue)
                    {
                        blnContamWidthTol1 = true;
                    }
                }
                if (SMIPK.IsCheckContamLength && !SMIPK.bIsContamAnd)
                {
                    if (m_VPIPK.CurrentDieInfo.ContamLength * m_VPIPK.Calibration.PixelHeight_um > SMIPK.Template[SMIPK.TemplateNo].ContamLengthValue)
                    {
                        blnContamLengthTol1 = true;
                    }
                }
                // In AND mode width and length fail only together. Each is then flagged, so both
                // messages are logged.
                if (SMIPK.IsCheckContamWidth && SMIPK.IsCheckContamLength && SMIPK.bIsContamAnd)
                {
                    if (m_VPIPK.CurrentDieInfo.ContamWidth * m_VPIPK.Calibration.PixelWidth_um > SMIPK.Template[SMIPK.TemplateNo].ContamWidthValue &&
                        m_VPIPK.CurrentDieInfo.ContamLength * m_VPIPK.Calibration.PixelHeight_um > SMIPK.Template[SMIPK.TemplateNo].ContamLengthValue)
                    {
                        blnContamWidthTol1 = true;
                        blnContamLengthTol1 = true;
                    }
                }

                // The flags count only when IsCheckContam is on, so the detail settings alone
                // never reject a die.
                if (SMIPK.IsCheckContam && (blnContamTol1 || blnContamWidthTol1 || blnContamLengthTol1 || blnContamPctgTol1))
                {
                    if (SMIPK.IsByPassTNR == false)
                    {
                        if (m_sbStatus.Length == 0)
                        {
                            if (!SMIPK.m_bProdRetry)
                            {
                                // Each detail message needs its own setting and its own flag, so a
                                // die can log several contamination lines in one call.
                                if (SMIPK.IsCheckContamArea)
                                {
                                    if (blnContamTol1)
                                    {
                                        SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + " : Contamination Fail. Template {0}." +
                                        " Current Die Contamination : " + (int)(m_VPIPK.CurrentDieInfo.Contam * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) + "um²" +
                                        ", Setting Contamination : " + SMIPK.Template[SMIPK.TemplateNo].ContamValue + "um²", SMIPK.TemplateNo + 1));
                                    }
                                }
                                if (SMIPK.IsCheckContamWidth)
                                {
                                    if (blnContamWidthTol1)
                                    {
                                        SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + " : Contamination Fail. Current Die Contamination Width: {0}um" +
                                        ", Setting Contamination Width: {1}um", (int)(m_VPIPK.CurrentDieInfo.ContamWidth * m_VPIPK.Calibration.PixelWidth_um),
                                        SMIPK.Template[SMIPK.TemplateNo].ContamWidthValue));
                                    }
                                }
                                if (SMIPK.IsCheckContamLength)
                                {
                                    if (blnContamLengthTol1)
                                    {
                                        SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + " : Contamination Fail. Current Die Contamination Length: {0}um" +
                                        ", Setting Contamination Length: {1}um", (int)(m_VPIPK.CurrentDieInfo.ContamLength * m_VPIPK.Calibration.PixelWidth_um),
                                        SMIPK.Template[SMIPK.TemplateNo].ContamLengthValue));
                                    }
                                }
                                // "Total" mode prints the summed contamination percentage.
                                // Otherwise the message prints the ContamArea percentage, which it
                                // calls the biggest piece.
                                if (SMIPK.IsCheckContamAreaPctg && blnContamPctgTol1 != false)
                                {
                                    if (SMIPK.IsAddUpTotalContamArea)//total
                                    {
                                        SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + " : Contamination Fail. Current Die Total Contamination Percentage: {0}%" +
                                        ", Setting Contamination : {1}%", ((m_VPIPK.CurrentDieInfo.Contam * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) /
                                        (m_VPIPK.CurrentDieInfo.Size.Width * m_VPIPK.CurrentDieInfo.Size.Height * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) * 100).ToString("0.00")
                                        , SMIPK.Template[SMIPK.TemplateNo].ContamPctgValue));
                                    }
                                    else if (blnContamPctgTol1 && !SMIPK.IsAddUpTotalContamArea)//Max
                                    {
                                        SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + " : Contamination Fail. Current Die Biggest Contamination Percentage: {0}%" +
                                       ", Setting Contamination : {1}%", ((m_VPIPK.CurrentDieInfo.ContamArea * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) /
                                       (m_VPIPK.CurrentDieInfo.Size.Width * m_VPIPK.CurrentDieInfo.Size.Height * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) * 100).ToString("0.00")
                                       , SMIPK.Template[SMIPK.TemplateNo].ContamPctgValue));
                                    }
                                }
                            }
                            else
                            {
                                // The retry message scales the area by PixelSensitivity squared,
                                // so its number differs from the first-pass message for the same
                                // die.
                                SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + "(Retry) : Contamination Fail. Template {0}." +
                                    " Current Die Contamination : " + (int)(m_VPIPK.CurrentDieInfo.Contam * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um *
                                    SMIPK.Template[SMIPK.TemplateNo].PixelSensitivity * SMIPK.Template[SMIPK.TemplateNo].PixelSensitivity) + "um²" +
                                    ", Setting Contamination : " + SMIPK.Template[SMIPK.TemplateNo].ContamValue + "um²", SMIPK.TemplateNo + 1));
                            }

                            // Contaminant is the category. The letter "N" is shared with white
                            // contamination.
                            SMIPK.CurrentDieResult = VisionCategory.Contaminant;
                        }

                        m_sbStatus.Append("N");
                    }
                }
                #endregion

                #region Crack

                // This crack check comes after chip and contamination, so for these customer codes
                // a chip or contamination failure takes the category first.
                if (SMIPK.IsCheckCrack && m_VPIPK.CurrentDieInfo.Crack * m_VPIPK.Calibration.PixelWidth_um > SMIPK.Template[SMIPK.TemplateNo].CrackValue && SMIPK.IsByPassTNR == false)
                {
                    if (m_sbStatus.Length == 0)
                    {
                        if (!SMIPK.m_bProdRetry)
                        {
                            SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + " : Crack Fail. Template {0}. " +
                    "Current Die Crack : " + (int)(m_VPIPK.CurrentDieInfo.Crack * m_VPIPK.Calibration.PixelWidth_um) + "um, Setting Crack : " +
                    SMIPK.Template[SMIPK.TemplateNo].CrackValue + "um", SMIPK.TemplateNo + 1));
                        }
                        else
                        {
                            SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + "(Retry) : Crack Fail. Template {0}. " +
                    "Current Die Crack : " + (int)(m_VPIPK.CurrentDieInfo.Crack * m_VPIPK.Calibration.PixelWidth_um) + "um, Setting Crack : " +
                    SMIPK.Template[SMIPK.TemplateNo].CrackValue + "um", SMIPK.TemplateNo + 1));
                        }

                        SMIPK.CurrentDieResult = VisionCategory.Crack;
                    }
                    m_sbStatus.Append("K");
                }
                #endregion

                #region White Contamination
                // White contamination repeats the contamination pattern with the CW fields and
                // settings. IsCheckAdhesive, not IsCheckContam, enables its verdict.
                if (SMIPK.IsCheckCWArea)
                {
                    if (m_VPIPK.CurrentDieInfo.CWArea * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um > SMIPK.Template[SMIPK.TemplateNo].CWAreaValue)
                    {
                        blnWhiteContamTol = true;
                    }
                }
                if (SMIPK.IsCheckCWAreaPctg)
                {
                    // Same cancelling ratio as the contamination percentage, and it feeds the same
                    // flag as the absolute white area check. A single flag therefore stands for
                    // either reason, so both area messages below are logged when either check
                    // trips.
                    if ((m_VPIPK.CurrentDieInfo.CWArea * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) / (m_VPIPK.CurrentDieInfo.Size.Width * m_VPIPK.CurrentDieInfo.Size.Height * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) * 100 > (int)SMIPK.Template[SMIPK.TemplateNo].CWAreaPctgValue)
                    {
                        blnWhiteContamTol = true;
                    }
                }
                if (SMIPK.IsCheckCWWidth && !SMIPK.bIsWhiteContamAnd)
                {
                    if (m_VPIPK.CurrentDieInfo.CWWidth * m_VPIPK.Calibration.PixelWidth_um > SMIPK.Template[SMIPK.TemplateNo].CWWidthValue)
                    {
                        blnWhiteContamWidthTol = true;
                    }
                }
                if (SMIPK.IsCheckCWLength && !SMIPK.bIsWhiteContamAnd)
                {
                    if (m_VPIPK.CurrentDieInfo.CWLength * m_VPIPK.Calibration.PixelHeight_um > SMIPK.Template[SMIPK.TemplateNo].CWLengthValue)
                    {
                        blnWhiteContamLengthTol = true;
                    }
                }
                if (SMIPK.IsCheckCWWidth && SMIPK.IsCheckCWLength && SMIPK.bIsWhiteContamAnd)
                {
                    if (m_VPIPK.CurrentDieInfo.CWWidth * m_VPIPK.Calibration.PixelWidth_um > SMIPK.Template[SMIPK.TemplateNo].CWWidthValue &&
                        m_VPIPK.CurrentDieInfo.CWLength * m_VPIPK.Calibration.PixelHeight_um > SMIPK.Template[SMIPK.TemplateNo].CWLengthValue)
                    {
                        blnWhiteContamWidthTol = true;
                        blnWhiteContamLengthTol = true;
                    }
                }

                // There is no separate percentage flag here, because the white percentage test
                // feeds the area flag.
                if (SMIPK.IsCheckAdhesive && (blnWhiteContamTol || blnWhiteContamWidthTol || blnWhiteContamLengthTol))
                {
                    if (SMIPK.IsByPassTNR == false)
                    {
                        if (m_sbStatus.Length == 0)
                        {
                            if (SMIPK.IsCheckCWArea)
                            {
                                if (blnWhiteContamTol)
                                {
                                    SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + " : Adhesive/Contamination (White) Fail. Template {0}." +
                                        " Current Die Contam (White) : " + (int)(m_VPIPK.CurrentDieInfo.CWArea * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) + "um²" + ", Setting Contam (White) : "
                                        + SMIPK.Template[SMIPK.TemplateNo].CWAreaValue + "um²", SMIPK.TemplateNo + 1));
                                }
                            }
                            if (SMIPK.IsCheckCWWidth)
                            {
                                if (blnWhiteContamWidthTol)
                                {
                                    SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + " : Adhesive/Contamination (White) Fail. Current Die Contam (White) Width: {0}um" +
                                            ", Setting Contam (White) Width: {1}um", (int)(m_VPIPK.CurrentDieInfo.CWWidth * m_VPIPK.Calibration.PixelWidth_um),
                                        SMIPK.Template[SMIPK.TemplateNo].CWWidthValue));
                                }
                            }
                            if (SMIPK.IsCheckCWLength)
                            {
                                if (blnWhiteContamLengthTol)
                                {
                                    SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + " : Adhesive/Contamination (White) Fail. Current Die Contam (White) Length: {0}um" +
                                            ", Setting Contam (White) Length: {1}um", (int)(m_VPIPK.CurrentDieInfo.CWLength * m_VPIPK.Calibration.PixelWidth_um),
                                        SMIPK.Template[SMIPK.TemplateNo].CWLengthValue));
                                }
                            }
                            if (SMIPK.IsCheckCWAreaPctg)
                            {
                                if (blnWhiteContamTol)
                                {
                                    SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + " : Adhesive/Contamination (White) Fail. Current Die Contam (White) Percentage: {0}%" +
                                            ", Setting Contam (White) Percentage: {1}%", ((m_VPIPK.CurrentDieInfo.CWArea * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) /
                                            (m_VPIPK.CurrentDieInfo.Size.Width * m_VPIPK.CurrentDieInfo.Size.Height * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um)
                                            * 100).ToString("0.00"), SMIPK.Template[SMIPK.TemplateNo].CWAreaPctgValue));
                                }
                            }

                            // WhiteContaminant shares "N" with dark contamination, so the reply
                            // letter cannot tell them apart.
                            SMIPK.CurrentDieResult = VisionCategory.WhiteContaminant;
                        }

                        m_sbStatus.Append("N");
                    }
                }
                #endregion
            }

            #region Mark Inspection
            // Template index 4 is the sampling template, and mark inspection is skipped for it and
            // in sampling mode.
            if (SMIPK.IsMarkInspection && !SMIPK.IsSamplingMode && SMIPK.TemplateNo != 4)
            {
                // Mark checks run only when no earlier check set a letter. The shift checks below
                // run whenever mark inspection is on, but each adds a letter only while the status
                // is still empty.
                if (!SMIPK.isSubROIMatchMarkingPass && m_sbStatus.Length == 0 && SMIPK.IsByPassTNR == false)
                {
                    #region Orientation Checking
                    // This orientation check serves every customer code. A die already failed by
                    // an early orientation check never gets here, because the gate above needs an
                    // empty builder.
                    if (SMIPK.IsCheckOrientation && m_VPIPK.IsOrientationPass == false)
                    {
                        if (m_sbStatus.Length == 0)
                        {
                            if (!SMIPK.m_bProdRetry)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionName + " : Template = " + (SMIPK.TemplateNo + 1).ToString() + " , Orientation Fail");
                            }
                            else
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionName + "(Retry) : Template = " + (SMIPK.TemplateNo + 1).ToString() + " , Orientation Fail");
                            }
                            SMIPK.CurrentDieResult = VisionCategory.Dowel;
                        }
                        m_sbStatus.Append("M");
                    }
                    #endregion

                    // One customer code checks each character's presence. All others use the
                    // diagnostics bits below.
                    if (SMIPK.IsCheckMarkPresent && SMMain.CustomerCode == "ALTALIX")
                    {
                        // Walks every character of every text, reading each one into the reused
                        // TempOcvChar field.
                        for (int iText = 0; iText < SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.NumTexts; iText++)
                        {
                            for (int iChar = 0; iChar < SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetNumTextChars(iText); iChar++)
                            {
                                SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextCharParameters(TempOcvChar, iText, iChar);
                                // Index 6 of the character tolerance array is the value this
                                // correlation is compared with.
                                if (TempOcvChar.Correlation < SMIPK.Template[SMIPK.TemplateNo].MarkingCharDefaultTolerance[iText, iChar, 6])
                                {
                                    // A negative correlation is shown as 0 so the percentage
                                    // message never prints below zero. This changes the
                                    // TempOcvChar value that was just read.
                                    if (TempOcvChar.Correlation < 0)
                                    {
                                        TempOcvChar.Correlation = 0;
                                    }
                                    // A character is reported missing only when its correlation is
                                    // below tolerance and its location score is at most 20.
                                    if (TempOcvChar.SampleLocationScore <= 20)
                                    {
                                        if (m_sbStatus.Length == 0)
                                        {
                                            SMIPK.CurrentDieResult = VisionCategory.Mark;
                                        }
                                        // Each missing character appends "M" and logs, so one die
                                        // can collect several.
                                        m_sbStatus.Append("M");
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Template = " + (SMIPK.TemplateNo + 1).ToString() + " , Mark Missing");
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (SMIPK.IsCheckMarkScore)
                        {
                            // MarkingDiagnostics is a bit field. Each tested bit leads to its own
                            // message, and a die can append several "M" letters. Only the first
                            // one sets the category.
                            if ((m_VPIPK.MarkingDiagnostics & 2) > 0)
                            {
                                if (m_sbStatus.Length == 0)
                                {
                                    SMMain.SendStatusMsg(SMIPK.VisionName + " : Template = " + (SMIPK.TemplateNo + 1).ToString() + " , Text Not Found Fail");
                                    SMIPK.CurrentDieResult = VisionCategory.Mark;
                                }
                                m_sbStatus.Append("M");
                            }

                            // For this bit the text message appears only when text 0 scores below
                            // its tolerance, but the category is set whenever the bit is present
                            // and the builder is empty.
                            if ((m_VPIPK.MarkingDiagnostics & 128) > 0)
                            {
                                if (m_sbStatus.Length == 0)
                                {
                                    // Only text 0 is read, into the reused TempOcvText field.
                                    SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextParameters(TempOcvText, 0);
                                    if (TempOcvText.Correlation < SMIPK.Template[SMIPK.TemplateNo].MarkingTextDefaultTolerance[0, 6])
                                    {
                                        if (TempOcvText.Correlation < 0)
                                        {
                                            TempOcvText.Correlation = 0;
                                        }
                                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Template = " + (SMIPK.TemplateNo + 1).ToString() + " , Text , Setting = " +
                                            SMIPK.Template[SMIPK.TemplateNo].MarkingTextDefaultTolerance[0, 6].ToString("0.00 %") + ", Score = " +
                                            TempOcvText.Correlation.ToString("0.00 %"));
                                    }
                                    SMIPK.CurrentDieResult = VisionCategory.Mark;
                                }
                                m_sbStatus.Append("M");
                            }

                            if ((m_VPIPK.MarkingDiagnostics & 1) > 0)
                            {
                                if (m_sbStatus.Length == 0)
                                {
                                    SMMain.SendStatusMsg(SMIPK.VisionName + " : Template = " + (SMIPK.TemplateNo + 1).ToString() + " , Mark Not Found Fail");
                                    SMIPK.CurrentDieResult = VisionCategory.Mark;
                                }
                                m_sbStatus.Append("M");
                            }

                            // For this bit every character below its tolerance is logged, and the
                            // category is set once after the loop.
                            if ((m_VPIPK.MarkingDiagnostics & 16) > 0)
                            {
                                if (m_sbStatus.Length == 0)
                                {
                                    for (int iText = 0; iText < SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.NumTexts; iText++)
                                    {
                                        for (int iChar = 0; iChar < SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetNumTextChars(iText); iChar++)
                                        {
                                            SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextCharParameters(TempOcvChar, iText, iChar);
                                            if (TempOcvChar.Correlation < SMIPK.Template[SMIPK.TemplateNo].MarkingCharDefaultTolerance[iText, iChar, 6])
                                            {
                                                if (TempOcvChar.Correlation < 0)
                                                {
                                                    TempOcvChar.Correlation = 0;
                                                }
                                                // Character numbers in the message are one-based and
                                                // restart at 1 for each text.
                                                SMMain.SendStatusMsg(SMIPK.VisionName + " : Template = " + (SMIPK.TemplateNo + 1).ToString() + " , Mark " + (iChar + 1).ToString() +
                                                    ", Setting = " + SMIPK.Template[SMIPK.TemplateNo].MarkingCharDefaultTolerance[iText, iChar, 6].ToString("0.00 %") +
                                                    ", Score = " + TempOcvChar.Correlation.ToString("0.00 %"));
                                            }
                                        }
                                    }
                                    SMIPK.CurrentDieResult = VisionCategory.Mark;
                                }
                                m_sbStatus.Append("M");
                            }
                        }

                        // int.MaxValue is tested as a whole value, apart from the bit tests.
                        if (m_VPIPK.MarkingDiagnostics == int.MaxValue)
                        {
                            if (m_sbStatus.Length == 0)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionName + " : Template = " + (SMIPK.TemplateNo + 1).ToString() + " , Mark Undefined Fail");
                                SMIPK.CurrentDieResult = VisionCategory.Mark;
                            }
                            m_sbStatus.Append("M");
                        }

                        // Extra-mark failure has its own category but still uses "M", and it logs
                        // no message.
                        if (m_VPIPK.IsExtraMarkFail)
                        {
                            if (m_sbStatus.Length == 0)
                            {
                                SMIPK.CurrentDieResult = VisionCategory.ExtraMark;
                            }
                            m_sbStatus.Append("M");
                        }
                    }
                }

                #region Mark Shift Checking
                // Edge-distance mark shift applies only to two customer codes. The centre-offset
                // check below applies to every code with IsCheckMarkTouchEdge.
                if (SMMain.CustomerCode == "SOLMETO" || SMMain.CustomerCode == "DALTAVIK")
                {
                    if (SMIPK.IsCheckMarkTouchEdge)
                    {
                        for (int i = 0; i < SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.NumTexts; i++)
                        {
                            // The two calls fill OrgX/OrgY and EndX/EndY, which the distances
                            // below treat as the top-left and bottom-right corners of text i.
                            SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextPoint(i, ref OrgX, ref OrgY, -1f, -1f);
                            SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextPoint(i, ref EndX, ref EndY, 1f, 1f);

                            // These are the distances from each side of the text box to the
                            // matching side of the orientation ROI, in pixels. A distance below
                            // the limit means the mark is too close to that edge.
                            int MinROIMarkOrgX = OrgX - m_VPIPK.ROIOrientation.OrgX;
                            int MinROIMarkOrgY = OrgY - m_VPIPK.ROIOrientation.OrgY;
                            int MaxROIMarkOrgX = m_VPIPK.ROIOrientation.OrgX + m_VPIPK.ROIOrientation.Width - EndX;
                            int MaxROIMarkOrgY = m_VPIPK.ROIOrientation.OrgY + m_VPIPK.ROIOrientation.Height - EndY;

                            // Example: 8 px from the left at 2.5 um/px is 20 um, which fails a
                            // limit of 25. Each side acts only while the builder is empty, so one
                            // die logs at most one shift message.
                            if (MinROIMarkOrgX * m_VPIPK.Calibration.PixelWidth_um < SMIPK.MarkShiftEdgeLimit && m_sbStatus.Length == 0)
                            {
                                // The shift flag is written into CurrentDieInfo, which m_VPIPK
                                // owns, not into a local.
                                m_VPIPK.CurrentDieInfo.IsMarkShiftFail = true;
                                SMMain.SendStatusMsg(string.Format(SMIPK.VisionFullName + " : Left Side Mark Shift " + "{0}" + "um exceed Setting Limit " + "{1}" + " um.",
                                     (MinROIMarkOrgX * m_VPIPK.Calibration.PixelWidth_um).ToString(), SMIPK.MarkShiftEdgeLimit.ToString()));

                                SMIPK.CurrentDieResult = VisionCategory.Mark;
                                m_sbStatus.Append("M");
                            }

                            // Top and bottom distances use the height calibration, left and right
                            // the width calibration.
                            if (MinROIMarkOrgY * m_VPIPK.Calibration.PixelHeight_um < SMIPK.MarkShiftEdgeLimit && m_sbStatus.Length == 0)
                            {
                                m_VPIPK.CurrentDieInfo.IsMarkShiftFail = true;
                                SMMain.SendStatusMsg(string.Format(SMIPK.VisionFullName + " : Top Side Mark Shift " + "{0}" + "um exceed Setting Limit " + "{1}" + " um.",
                                    (MinROIMarkOrgY * m_VPIPK.Calibration.PixelHeight_um).ToString(), SMIPK.MarkShiftEdgeLimit.ToString()));

                                SMIPK.CurrentDieResult = VisionCategory.Mark;
                                m_sbStatus.Append("M");
                            }

                            if (MaxROIMarkOrgX * m_VPIPK.Calibration.PixelWidth_um < SMIPK.MarkShiftEdgeLimit && m_sbStatus.Length == 0)
                            {
                                m_VPIPK.CurrentDieInfo.IsMarkShiftFail = true;
                                SMMain.SendStatusMsg(string.Format(SMIPK.VisionFullName + " : Right Side Mark Shift " + "{0}" + "um exceed Setting Limit " + "{1}" + " um.",
                                     (MaxROIMarkOrgX * m_VPIPK.Calibration.PixelWidth_um).ToString(), SMIPK.MarkShiftEdgeLimit.ToString()));

                                SMIPK.CurrentDieResult = VisionCategory.Mark;
                                m_sbStatus.Append("M");
                            }

                            if (MaxROIMarkOrgY * m_VPIPK.Calibration.PixelHeight_um < SMIPK.MarkShiftEdgeLimit && m_sbStatus.Length == 0)
                            {
                                m_VPIPK.CurrentDieInfo.IsMarkShiftFail = true;
                                SMMain.SendStatusMsg(string.Format(SMIPK.VisionFullName + " : Bottom Side Mark Shift " + "{0}" + "um exceed Setting Limit " + "{1}" + " um.",
                                    (MaxROIMarkOrgY * m_VPIPK.Calibration.PixelHeight_um).ToString(), SMIPK.MarkShiftEdgeLimit.ToString()));

                                SMIPK.CurrentDieResult = VisionCategory.Mark;
                                m_sbStatus.Append("M");
                            }
                        }
                    }
                }
                #endregion

                #region ASE XY
                // This runs for every customer code, so the two codes above get both kinds of
                // shift check.
                if (SMIPK.IsCheckMarkTouchEdge)
                {
                    for (int i = 0; i < SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.NumTexts; i++)
                    {
                        SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextPoint(i, ref OrgX, ref OrgY, -1f, -1f);
                        SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextPoint(i, ref EndX, ref EndY, 1f, 1f);

                        int Blob_x = 0;
                        int Blob_y = 0;

                        // Integer division by 2 drops half a pixel. The result is the absolute
                        // offset of the text centre from the expected position m_DifferentX/Y,
                        // relative to the ROI origin.
                        Blob_x = Math.Abs(SMIPK.m_DifferentX - (((OrgX + EndX) / 2) - m_VPIPK.ROIOrientation.OrgX));
                        Blob_y = Math.Abs(SMIPK.m_DifferentY - (((OrgY + EndY) / 2) - m_VPIPK.ROIOrientation.OrgY));

                        // Example: a centre 10 px from m_DifferentX at 2.5 um/px is 25 um. That
                        // passes a limit of 25 because the test is strictly greater than.
                        if (Blob_x * m_VPIPK.Calibration.PixelHeight_um > SMIPK.MarkShiftEdgeLimit && m_sbStatus.Length == 0)
                        {
                            m_VPIPK.CurrentDieInfo.IsMarkShiftFail = true;
                            SMMain.SendStatusMsg(string.Format(SMIPK.VisionFullName + " : X axis Mark Shift " + "{0}" + "um exceed Setting Limit " + "{1}" + " um.",
                                 (Blob_x * m_VPIPK.Calibration.PixelHeight_um).ToString(), SMIPK.MarkShiftEdgeLimit.ToString()));

                            SMIPK.CurrentDieResult = VisionCategory.Mark;
                            m_sbStatus.Append("M");
                        }

                        if (Blob_y * m_VPIPK.Calibration.PixelHeight_um > SMIPK.MarkShiftEdgeLimit && m_sbStatus.Length == 0)
                        {
                            m_VPIPK.CurrentDieInfo.IsMarkShiftFail = true;
                            SMMain.SendStatusMsg(string.Format(SMIPK.VisionFullName + " : Y axis Mark Shift " + "{0}" + "um exceed Setting Limit " + "{1}" + " um.",
                             (Blob_y * m_VPIPK.Calibration.PixelHeight_um).ToString(), SMIPK.MarkShiftEdgeLimit.ToString()));

                            SMIPK.CurrentDieResult = VisionCategory.Mark;
                            m_sbStatus.Append("M");
                        }
                    }
                }
                #endregion
            }
            #endregion

            // For the two codes here, contamination, white contamination, chip, unit edge and
            // yellow zone run after mark inspection, so a mark failure wins over them.
            if (SMMain.CustomerCode == "BRANEMEX" || SMMain.CustomerCode == "QORVODZ")
            {
                #region Contamination
                if (SMIPK.IsCheckContamArea)
                {
                    if (m_VPIPK.CurrentDieInfo.ContamArea * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um > SMIPK.Template[SMIPK.TemplateNo].ContamValue)
                    {
                        blnContamTol1 = true;
                    }
                }
                if (SMIPK.IsCheckContamAreaPctg)
                {
                    if (SMIPK.IsAddUpTotalContamArea)//total
                    {
                        if (((m_VPIPK.CurrentDieInfo.Contam * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) / (m_VPIPK.CurrentDieInfo.Size.Width * m_VPIPK.CurrentDieInfo.Size.Height * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) * 100) > (int)SMIPK.Template[SMIPK.TemplateNo].ContamPctgValue)
                        {
                            blnContamPctgTol1 = true;
                        }
                    }
                    else
                    {
                        if (((m_VPIPK.CurrentDieInfo.ContamArea * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) / (m_VPIPK.CurrentDieInfo.Size.Width * m_VPIPK.CurrentDieInfo.Size.Height * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) * 100) > (int)SMIPK.Template[SMIPK.TemplateNo].ContamPctgValue)
                        {
                            blnContamPctgTol1 = true;
                        }
                    }
                }
                if (SMIPK.IsCheckContamWidth && !SMIPK.bIsContamAnd)
                {
                    if (m_VPIPK.CurrentDieInfo.ContamWidth * m_VPIPK.Calibration.PixelWidth_um > SMIPK.Template[SMIPK.TemplateNo].ContamWidthValue)
                    {
                        blnContamWidthTol1 = true;
                    }
                }
                if (SMIPK.IsCheckContamLength && !SMIPK.bIsContamAnd)
                {
                    if (m_VPIPK.CurrentDieInfo.ContamLength * m_VPIPK.Calibration.PixelHeight_um > SMIPK.Template[SMIPK.TemplateNo].ContamLengthValue)
                    {
                        blnContamLengthTol1 = true;
                    }
                }
                if (SMIPK.IsCheckContamWidth && SMIPK.IsCheckContamLength && SMIPK.bIsContamAnd)
                {
                    if (m_VPIPK.CurrentDieInfo.ContamWidth * m_VPIPK.Calibration.PixelWidth_um > SMIPK.Template[SMIPK.TemplateNo].ContamWidthValue &&
                        m_VPIPK.CurrentDieInfo.ContamLength * m_VPIPK.Calibration.PixelHeight_um > SMIPK.Template[SMIPK.TemplateNo].ContamLengthValue)
                    {
                        blnContamWidthTol1 = true;
                        blnContamLengthTol1 = true;
                    }
                }

                if (SMIPK.IsCheckContam && (blnContamTol1 || blnContamWidthTol1 || blnContamLengthTol1 || blnContamPctgTol1))
                {
                    if (SMIPK.IsByPassTNR == false)
                    {
                        if (m_sbStatus.Length == 0)
                        {
                            // Wording here is chosen by IsRetestProcess, where the other
                            // contamination block uses m_bProdRetry. The retest message prints the
                            // area without the sensitivity factor.
                            if (!IsRetestProcess)
                            {
                                if (SMIPK.IsCheckContamArea)
                                {
                                    if (blnContamTol1)
                                    {
                                        SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + " : Contamination Fail. Template {0}." +
                                        " Current Die Contamination : " + (int)(m_VPIPK.CurrentDieInfo.Contam * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) + "um²" +
                                        ", Setting Contamination : " + SMIPK.Template[SMIPK.TemplateNo].ContamValue + "um²", SMIPK.TemplateNo + 1));
                                    }
                                }
                                if (SMIPK.IsCheckContamWidth)
                                {
                                    if (blnContamWidthTol1)
                                    {
                                        SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + " : Contamination Fail. Current Die Contamination Width: {0}um" +
                                        ", Setting Contamination Width: {1}um", (int)(m_VPIPK.CurrentDieInfo.ContamWidth * m_VPIPK.Calibration.PixelWidth_um),
                                        SMIPK.Template[SMIPK.TemplateNo].ContamWidthValue));
                                    }
                                }
                                if (SMIPK.IsCheckContamLength)
                                {
                                    if (blnContamLengthTol1)
                                    {
                                        SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + " : Contamination Fail. Current Die Contamination Length: {0}um" +
                                        ", Setting Contamination Length: {1}um", (int)(m_VPIPK.CurrentDieInfo.ContamLength * m_VPIPK.Calibration.PixelWidth_um),
                                        SMIPK.Template[SMIPK.TemplateNo].ContamLengthValue));
                                    }
                                }
                                if (SMIPK.IsCheckContamAreaPctg && blnContamPctgTol1 != false)
                                {
                                    if (SMIPK.IsAddUpTotalContamArea)//total
                                    {
                                        SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + " : Contamination Fail. Current Die Total Contamination Percentage: {0}%" +
                                        ", Setting Contamination : {1}%", ((m_VPIPK.CurrentDieInfo.Contam * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) /
                                        (m_VPIPK.CurrentDieInfo.Size.Width * m_VPIPK.CurrentDieInfo.Size.Height * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) * 100).ToString("0.00")
                                        , SMIPK.Template[SMIPK.TemplateNo].ContamPctgValue));
                                    }
                                    else if (blnContamPctgTol1 && !SMIPK.IsAddUpTotalContamArea)//Max
                                    {
                                        SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + " : Contamination Fail. Current Die Biggest Contamination Percentage: {0}%" +
                                       ", Setting Contamination : {1}%", ((m_VPIPK.CurrentDieInfo.ContamArea * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) /
                                       (m_VPIPK.CurrentDieInfo.Size.Width * m_VPIPK.CurrentDieInfo.Size.Height * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) * 100).ToString("0.00")
                                       , SMIPK.Template[SMIPK.TemplateNo].ContamPctgValue));
                                    }
                                }
                            }
                            else
                            {
                                SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + "(ReTest) : Contamination Fail. Template {0}." +
                                    " Current Die Contamination : " + (int)(m_VPIPK.CurrentDieInfo.Contam * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) + "um²" +
                                    ", Setting Contamination : " + SMIPK.Template[SMIPK.TemplateNo].ContamValue + "um²", SMIPK.TemplateNo + 1));
                            }

                            SMIPK.CurrentDieResult = VisionCategory.Contaminant;
                        }

                        m_sbStatus.Append("N");
                    }
                }
                #endregion

                #region White Contamination
                // The flag logic is the same as in the white contamination block for the other
                // customer codes.
                if (SMIPK.IsCheckCWArea)
                {
                    if (m_VPIPK.CurrentDieInfo.CWArea * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um > SMIPK.Template[SMIPK.TemplateNo].CWAreaValue)
                    {
                        blnWhiteContamTol = true;
                    }
                }
                if (SMIPK.IsCheckCWAreaPctg)
                {
                    if ((m_VPIPK.CurrentDieInfo.CWArea * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) / (m_VPIPK.CurrentDieInfo.Size.Width * m_VPIPK.CurrentDieInfo.Size.Height * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) * 100 > (int)SMIPK.Template[SMIPK.TemplateNo].CWAreaPctgValue)
                    {
                        blnWhiteContamTol = true;
                    }
                }
                if (SMIPK.IsCheckCWWidth && !SMIPK.bIsWhiteContamAnd)
                {
                    if (m_VPIPK.CurrentDieInfo.CWWidth * m_VPIPK.Calibration.PixelWidth_um > SMIPK.Template[SMIPK.TemplateNo].CWWidthValue)
                    {
                        blnWhiteContamWidthTol = true;
                    }
                }
                if (SMIPK.IsCheckCWLength && !SMIPK.bIsWhiteContamAnd)
                {
                    if (m_VPIPK.CurrentDieInfo.CWLength * m_VPIPK.Calibration.PixelHeight_um > SMIPK.Template[SMIPK.TemplateNo].CWLengthValue)
                    {
                        blnWhiteContamLengthTol = true;
                    }
                }
                if (SMIPK.IsCheckCWWidth && SMIPK.IsCheckCWLength && SMIPK.bIsWhiteContamAnd)
                {
                    if (m_VPIPK.CurrentDieInfo.CWWidth * m_VPIPK.Calibration.PixelWidth_um > SMIPK.Template[SMIPK.TemplateNo].CWWidthValue &&
                        m_VPIPK.CurrentDieInfo.CWLength * m_VPIPK.Calibration.PixelHeight_um > SMIPK.Template[SMIPK.TemplateNo].CWLengthValue)
                    {
                        blnWhiteContamWidthTol = true;
                        blnWhiteContamLengthTol = true;
                    }
                }

                if (SMIPK.IsCheckAdhesive && (blnWhiteContamTol || blnWhiteContamWidthTol || blnWhiteContamLengthTol))
                {
                    if (SMIPK.IsByPassTNR == false)
                    {
                        if (m_sbStatus.Length == 0)
                        {
                            if (SMIPK.IsCheckCWArea)
                            {
                                if (blnWhiteContamTol)
                                {
                                    SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + " : Adhesive/Contamination (White) Fail. Template {0}." +
                                        " Current Die Contam (White) : " + (int)(m_VPIPK.CurrentDieInfo.CWArea * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) + "um²" + ", Setting Contam (White) : "
                                        + SMIPK.Template[SMIPK.TemplateNo].CWAreaValue + "um²", SMIPK.TemplateNo + 1));
                                }
                            }
                            if (SMIPK.IsCheckCWWidth)
                            {
                                if (blnWhiteContamWidthTol)
                                {
                                    SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + " : Adhesive/Contamination (White) Fail. Current Die Contam (White) Width: {0}um" +
                                            ", Setting Contam (White) Width: {1}um", (int)(m_VPIPK.CurrentDieInfo.CWWidth * m_VPIPK.Calibration.PixelWidth_um),
                                        SMIPK.Template[SMIPK.TemplateNo].CWWidthValue));
                                }
                            }
                            if (SMIPK.IsCheckCWLength)
                            {
                                if (blnWhiteContamLengthTol)
                                {
                                    SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + " : Adhesive/Contamination (White) Fail. Current Die Contam (White) Length: {0}um" +
                                            ", Setting Contam (White) Length: {1}um", (int)(m_VPIPK.CurrentDieInfo.CWLength * m_VPIPK.Calibration.PixelWidth_um),
                                        SMIPK.Template[SMIPK.TemplateNo].CWLengthValue));
                                }
                            }
                            if (SMIPK.IsCheckCWAreaPctg)
                            {
                                if (blnWhiteContamTol)
                                {
                                    SMMain.SendStatusMsg(string.Format(SMIPK.VisionName + " : Adhesive/Contamination (White) Fail. Current Die Contam (White) Percentage: {0}%" +
                                            ", Setting Contam (White) Percentage: {1}%", ((m_VPIPK.CurrentDieInfo.CWArea * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um) /
                                            (m_VPIPK.CurrentDieInfo.Size.Width * m_VPIPK.CurrentDieInfo.Size.Height * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um)
                                            * 100).ToString("0.00"), SMIPK.Template[SMIPK.TemplateNo].CWAreaPctgValue));
                                }
                            }

                            SMIPK.CurrentDieResult = VisionCategory.WhiteContaminant;
                        }

                        m_sbStatus.Append("N");
                    }
                }
                #endregion

                // The "no H yet" and TNR-bypass conditions guard both the red-zone chip-in and
                // the corner-chip branches.
                if ((SMIPK.IsCheckRedZoneChip && m_VPIPK.CurrentDieInfo.IsChipInFail == true ||
                    SMIPK.IsCheckCornerChip1 && m_VPIPK.CurrentDieInfo.IsCornerChipFail == true) &&
                    m_strStatus.ToString().Contains("H") == false && SMIPK.IsByPassTNR == false)
                {
                    // Unlike the other chip block, this one fills no reply fields and does not
                    // judge unit-edge area, depth or length.
                    if (m_sbStatus.Length == 0)
                    {
                        // Clears the shared builder SBGeneral before the chip messages.
                        SBGeneral.Length = 0;

                        if (!IsRetestProcess)
                        {
                            if (m_VPIPK.CurrentDieInfo.IsFailCornerChip[0] == true)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Top Left Corner Chip Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + "." + "Fail Edge Depth : " +
                                m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[0].ToString("0.00um") + ", Setting Max Edge Depth : " + SMIPK.fSettingMaxEdgeDepth.ToString("0.00um"));
                            }
                            if (m_VPIPK.CurrentDieInfo.IsFailCornerChip[1] == true)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Top Right Corner Chip Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + "." + "Fail Edge Depth : " +
                                m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[1].ToString("0.00um") + ", Setting Max Edge Depth : " + SMIPK.fSettingMaxEdgeDepth.ToString("0.00um"));
                            }
                            if (m_VPIPK.CurrentDieInfo.IsFailCornerChip[2] == true)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Bottom Left Corner Chip Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + "." + "Fail Edge Depth : " +
                                m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[2].ToString("0.00um") + ", Setting Max Edge Depth : " + SMIPK.fSettingMaxEdgeDepth.ToString("0.00um"));
                            }
                            if (m_VPIPK.CurrentDieInfo.IsFailCornerChip[3] == true)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Bottom Right Corner Chip Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + "." + "Fail Edge Depth : " +
                                m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[3].ToString("0.00um") + ", Setting Max Edge Depth : " + SMIPK.fSettingMaxEdgeDepth.ToString("0.00um"));
                            }

                            // Increase Counter
                            // CORNER CHIP Detected
                            if (m_VPIPK.CurrentDieInfo.IsFailCornerChip[0] == true || m_VPIPK.CurrentDieInfo.IsFailCornerChip[1] == true ||
                                m_VPIPK.CurrentDieInfo.IsFailCornerChip[2] == true || m_VPIPK.CurrentDieInfo.IsFailCornerChip[3] == true)
                            {
                                // Same one-counter-per-die rule as the other chip block.
                                if (SMIPK.IsIncreaseChipDepthCount == false && SMIPK.IsIncreaseChipLengthCount == false)
                                {
                                    SMIPK.IsIncreaseChipDepthCount = true;
                                }
                            }

                            if (m_VPIPK.CurrentDieInfo.IsChipInFail == true)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Red Zone Chip Fail. Template " + (SMIPK.TemplateNo + 1).ToString());

                                if (SMMain.IsMachineMi30R)
                                {
                                    if (m_VPIPK.CurrentDieInfo.ChipInDepth != 0)
                                        SMMain.SendStatusMsg("Chip Depth : " + m_VPIPK.CurrentDieInfo.ChipInDepth.ToString("0.00μm"));

                                    if (m_VPIPK.CurrentDieInfo.ChipInLength != 0)
                                        SMMain.SendStatusMsg("Chip Length : " + m_VPIPK.CurrentDieInfo.ChipInLength.ToString("0.00μm"));
                                }

                                if (m_VPIPK.CurrentDieInfo.ChipInArea != 0)
                                    SMMain.SendStatusMsg("Chip Area : " + m_VPIPK.CurrentDieInfo.ChipInArea.ToString("0.00μm²") + ", Setting Area = " +
                                        SMIPK.Template[SMIPK.TemplateNo].MinChipAreaValue);
                            }

                            // The side map is fetched before the setting test, and each failing
                            // side is logged from it.
                            var dResult = m_VPIPK.GetInnerSideResult();
                            if (SMIPK.IsCheckChipInnerLength == true)
                            {
                                foreach (var item in dResult)
                                {
                                    double dLength = Math.Round((item.Value * m_VPIPK.Calibration.PixelWidth_um), 4);
                                    if (item.Key == EDieSide.Left)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Left Chip Inner Length Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                    else if (item.Key == EDieSide.Bottom)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Bottom Chip Inner Length Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                    else if (item.Key == EDieSide.Top)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Top Chip Inner Length Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                    else if (item.Key == EDieSide.Right)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Right Chip Inner Length Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The retest path logs the same corner, chip and inner-length items
                            // with a "(ReTest)" tag, but without the machine-specific detail
                            // lines, the area line or the counter flag.
                            if (m_VPIPK.CurrentDieInfo.IsFailCornerChip[0] == true)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + "(ReTest) : Top Left Corner Chip Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + "." + "Fail Edge Depth : " +
                                m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[0].ToString("0.00um") + ", Setting Max Edge Depth : " + SMIPK.fSettingMaxEdgeDepth.ToString("0.00um"));
                            }
                            if (m_VPIPK.CurrentDieInfo.IsFailCornerChip[1] == true)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + "(ReTest) : Top Right Corner Chip Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + "." + "Fail Edge Depth : " +
                                m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[1].ToString("0.00um") + ", Setting Max Edge Depth : " + SMIPK.fSettingMaxEdgeDepth.ToString("0.00um"));
                            }
                            if (m_VPIPK.CurrentDieInfo.IsFailCornerChip[2] == true)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + "(ReTest) : Bottom Left Corner Chip Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + "." + "Fail Edge Depth : " +
                                m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[2].ToString("0.00um") + ", Setting Max Edge Depth : " + SMIPK.fSettingMaxEdgeDepth.ToString("0.00um"));
                            }
                            if (m_VPIPK.CurrentDieInfo.IsFailCornerChip[3] == true)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + "(ReTest) : Bottom Right Corner Chip Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + "." + "Fail Edge Depth : " +
                                m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[3].ToString("0.00um") + ", Setting Max Edge Depth : " + SMIPK.fSettingMaxEdgeDepth.ToString("0.00um"));
                            }
                            if (m_VPIPK.CurrentDieInfo.IsChipInFail == true)
                            {
                                SMMain.SendStatusMsg(SMIPK.VisionFullName + "(ReTest) : Red Zone Chip Fail. Template " + (SMIPK.TemplateNo + 1).ToString());
                            }

                            var dResult = m_VPIPK.GetInnerSideResult();


                            if (SMIPK.IsCheckChipInnerLength == true)
                            {
                                foreach (var item in dResult)
                                {
                                    double dLength = Math.Round((item.Value * m_VPIPK.Calibration.PixelWidth_um), 4);
                                    if (item.Key == EDieSide.Left)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionFullName + "(ReTest) : Left Chip Inner Length Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                    else if (item.Key == EDieSide.Bottom)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionFullName + "(ReTest) : Bottom Chip Inner Length Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                    else if (item.Key == EDieSide.Top)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionFullName + "(ReTest) : Top Chip Inner Length Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                    else if (item.Key == EDieSide.Right)
                                    {
                                        SMMain.SendStatusMsg(SMIPK.VisionFullName + "(ReTest) : Right Chip Inner Length Fail. Template " + (SMIPK.TemplateNo + 1).ToString() + " Measurement : " + dLength.ToString() + "um");
                                    }
                                }
                            }
                        }
                        // Category choice matches the other chip block: CHIP for a chip-in
                        // failure, otherwise CornerChip with the deepest corner written back.
                        if (m_VPIPK.CurrentDieInfo.IsChipInFail == true)
                        {
                            SMIPK.CurrentDieResult = VisionCategory.CHIP;
                        }
                        else
                        {
                            float maxChipDep = 0;

                            for (int i = 0; i < 4; i++)
                            {
                                if (m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[i] > maxChipDep)
                                {
                                    maxChipDep = m_VPIPK.CurrentDieInfo.FailCornerChipEdgeDepth[i];
                                }
                            }
                            m_VPIPK.CurrentDieInfo.ChipInDepth = maxChipDep;
                            m_VPIPK.CurrentDieInfo.ChipInLength = 0;

                            SMIPK.CurrentDieResult = VisionCategory.CornerChip;
                        }
                    }
                    // Letter choice matches the other chip block.
                    if (SMIPK.CurrentDieResult == VisionCategory.CornerChip)
                    {
                        if (SMMain.CustomerCode == "TELNELIA" || SMMain.CustomerCode == "GARRITOR" || SMMain.CustomerCode == "LANLETOR")
                        {
                            m_sbStatus.Append("C");
                        }
                        else
                        {
                            m_sbStatus.Append("H");
                        }
                    }
                    else
                    {
                        m_sbStatus.Append("H");
                    }
                    if (SMMain.CustomerCode == "LANLETOR")
                    { m_ChipResult = "H"; }
                }

                #region Unit Edge Chip
                // These are the same side tests as the other unit-edge block, without the separate
                // chip letter.
                if (SMIPK.IsCheckRedZoneChip && SMMain.IsInspectChipWithUnitEdge && SMIPK.IsUseUnitEdge && SMIPK.IsByPassTNR == false && SMIPK.IsCheckChipAccum)
                {
                    if (SMIPK.ChipAccLengthUnit == "%")
                    {
                        if (m_VPIPK.ChipAccumLength[0] / m_VPIPK.CurrentDieInfo.Size.Width * 100 > SMIPK.Template[SMIPK.TemplateNo].MinChipAccumValue && m_sbStatus.Length == 0)
                        {
                            SMIPK.bIsFailTopAccum = true;
                            double m_dDiff = (m_VPIPK.ChipAccumLength[0]) / m_VPIPK.CurrentDieInfo.Size.Width;
                            if (m_dDiff > 1)
                            { m_dDiff = 1; }
                            SMMain.SendStatusMsg(SMIPK.VisionName + " : Top Side Chip Fail. Chip Length Percentage = " + m_dDiff.ToString("0.00%"));
                            SMIPK.CurrentDieResult = VisionCategory.CHIP;
                            m_sbStatus.Append("H");
                        }

                        if (m_VPIPK.ChipAccumLength[1] / m_VPIPK.CurrentDieInfo.Size.Height * 100 > SMIPK.Template[SMIPK.TemplateNo].MinChipAccumValue && m_sbStatus.Length == 0)
                        {
                            SMIPK.bIsFailRightAccum = true;
                            double m_dDiff = (m_VPIPK.ChipAccumLength[1]) / m_VPIPK.CurrentDieInfo.Size.Height;
                            if (m_dDiff > 1)
                            { m_dDiff = 1; }
                            SMMain.SendStatusMsg(SMIPK.VisionName + " : Right Side Chip Fail. Chip Length Percentage = " + m_dDiff.ToString("0.00%"));
                            SMIPK.CurrentDieResult = VisionCategory.CHIP;
                            m_sbStatus.Append("H");
                        }

                        if (m_VPIPK.ChipAccumLength[2] / m_VPIPK.CurrentDieInfo.Size.Width * 100 > SMIPK.Template[SMIPK.TemplateNo].MinChipAccumValue && m_sbStatus.Length == 0)
                        {
                            SMIPK.bIsFailDownAccum = true;
                            double m_dDiff = (m_VPIPK.ChipAccumLength[2]) / m_VPIPK.CurrentDieInfo.Size.Width;
                            if (m_dDiff > 1)
                            { m_dDiff = 1; }
                            SMMain.SendStatusMsg(SMIPK.VisionName + " : Down Side Chip Fail. Chip Length Percentage = " + m_dDiff.ToString("0.00%"));
                            SMIPK.CurrentDieResult = VisionCategory.CHIP;
                            m_sbStatus.Append("H");
                        }

                        if (m_VPIPK.ChipAccumLength[3] / m_VPIPK.CurrentDieInfo.Size.Height * 100 > SMIPK.Template[SMIPK.TemplateNo].MinChipAccumValue && m_sbStatus.Length == 0)
                        {
                            SMIPK.bIsFailLeftAccum = true;
                            double m_dDiff = (m_VPIPK.ChipAccumLength[3]) / m_VPIPK.CurrentDieInfo.Size.Height;
                            if (m_dDiff > 1)
                            { m_dDiff = 1; }
                            SMMain.SendStatusMsg(SMIPK.VisionName + " : Left Side Chip Fail. Chip Length Percentage = " + m_dDiff.ToString("0.00%"));
                            SMIPK.CurrentDieResult = VisionCategory.CHIP;
                            m_sbStatus.Append("H");
                        }
                    }
                    else  //Legacy millimeter method
                    {
                        if (m_VPIPK.ChipAccumLength[0] * m_VPIPK.Calibration.PixelWidth_um > SMIPK.Template[SMIPK.TemplateNo].MinChipAccumValue && m_sbStatus.Length == 0)
                        {
                            SMIPK.bIsFailTopAccum = true;
                            double m_dChipLength = m_VPIPK.ChipAccumLength[0] * m_VPIPK.Calibration.PixelWidth_um;
                            SMMain.SendStatusMsg(SMIPK.VisionName + " : Top Side Chip Fail. Accumulative Chip Length = " + m_dChipLength.ToString("0.00") + "um");
                            SMIPK.CurrentDieResult = VisionCategory.CHIP;
                            m_sbStatus.Append("H");
                        }

                        if (m_VPIPK.ChipAccumLength[1] * m_VPIPK.Calibration.PixelHeight_um > SMIPK.Template[SMIPK.TemplateNo].MinChipAccumValue && m_sbStatus.Length == 0)
                        {
                            SMIPK.bIsFailRightAccum = true;
                            double m_dChipLength = m_VPIPK.ChipAccumLength[1] * m_VPIPK.Calibration.PixelHeight_um;
                            SMMain.SendStatusMsg(SMIPK.VisionName + " : Right Side Chip Fail. Accumulative Chip Length = " + m_dChipLength.ToString("0.00") + "um");
                            SMIPK.CurrentDieResult = VisionCategory.CHIP;
                            m_sbStatus.Append("H");
                        }

                        if (m_VPIPK.ChipAccumLength[2] * m_VPIPK.Calibration.PixelWidth_um > SMIPK.Template[SMIPK.TemplateNo].MinChipAccumValue && m_sbStatus.Length == 0)
                        {
                            SMIPK.bIsFailDownAccum = true;
                            double m_dChipLength = m_VPIPK.ChipAccumLength[2] * m_VPIPK.Calibration.PixelWidth_um;
                            SMMain.SendStatusMsg(SMIPK.VisionName + " : Down Side Chip Fail. Accumulative Chip Length = " + m_dChipLength.ToString("0.00") + "um");
                            SMIPK.CurrentDieResult = VisionCategory.CHIP;
                            m_sbStatus.Append("H");
                        }

                        if (m_VPIPK.ChipAccumLength[3] * m_VPIPK.Calibration.PixelHeight_um > SMIPK.Template[SMIPK.TemplateNo].MinChipAccumValue && m_sbStatus.Length == 0)
                        {
                            SMIPK.bIsFailLeftAccum = true;
                            double m_dChipLength = m_VPIPK.ChipAccumLength[3] * m_VPIPK.Calibration.PixelHeight_um;
                            SMMain.SendStatusMsg(SMIPK.VisionName + " : Left Side Chip Fail. Accumulative Chip Length = " + m_dChipLength.ToString("0.00") + "um");
                            SMIPK.CurrentDieResult = VisionCategory.CHIP;
                            m_sbStatus.Append("H");
                        }
                    }

                }
                #endregion

                // This yellow zone test logs without retry wording.
                if (SMIPK.IsCheckYellowZoneChip && m_VPIPK.CurrentDieInfo.IsChipOutFail == true
                    && !m_strStatus.ToString().Contains("H") && SMIPK.IsByPassTNR == false)
                {
                    if (m_sbStatus.Length == 0)
                    {
                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Yellow Zone Chip Fail. Template " + (SMIPK.TemplateNo + 1).ToString());
                        SMIPK.CurrentDieResult = VisionCategory.ChipOut;
                    }

                    m_sbStatus.Append("H");
                }
            }

            #region Edge Fail

            // Reaching here with bypass on always gives "P" if nothing was appended, so a bypassed
            // die is reported as passing.
            if (m_VPIPK.CurrentDieInfo.IsEdgeFail == false || SMIPK.IsByPassTNR == true)
            {
                if (m_sbStatus.Length == 0)
                {
                    // This repeats the length test directly above and is always true here.
                    if (m_sbStatus.Length == 0)
                        SMIPK.CurrentDieResult = VisionCategory.Bond;

                    // "P" is appended only when no earlier check added a letter, so m_strStatus is
                    // never empty on this path. The Substring(0, 1) calls further down rely on
                    // that.
                    m_sbStatus.Append("P");
                }
            }
            else
            {
                // When a unit edge failure arrives here with a status letter already set, nothing
                // is appended, so the earlier category and letter stand.
                if (m_sbStatus.Length == 0 && SMIPK.IsByPassTNR == false)
                {
                    // This branch reports IsEdgeFail whether or not the line gauge is in use.
                    SMMain.SendStatusMsg(SMIPK.VisionName + " : Unit Edge Fail. Template " + (SMIPK.TemplateNo + 1).ToString());
                    SMIPK.CurrentDieResult = VisionCategory.EdgeFail;

                    if (SMMain.CustomerCode == "QORVODZ")
                    {
                        m_sbStatus.Append("J");
                    }
                    else
                    {
                        m_sbStatus.Append("F");
                    }
                }
            }
            #endregion

            // The bypass notice is logged after the verdict, once for every bypassed die.
            if (SMIPK.IsByPassTNR == true)
                SMMain.SendStatusMsg(SMIPK.VisionName + " : Auto Reject bin bypass");

            // The previous result, used by the retry rule at the top, is kept only in handler
            // production.
            if (SMMain.IsHandlerProduction && SMMain.IsProductionMode)
            {
                SMIPK.PreviousUnitResult = SMIPK.CurrentDieResult;
            }
            // From here the status letters are fixed. The reply is built from m_strStatus, never
            // from m_sbStatus.
            m_strStatus = m_sbStatus.ToString();


            // Yield counters are raised only when all images are being saved.
            if (SMMain.IsSaveAllImage == true)
                IncreaseYieldCounter();

            // Copies the final category into m_VPIPK, so both objects hold the same result.
            m_VPIPK.CurrentDieResult = SMIPK.CurrentDieResult;

            #region Winsock
            if (SMMain.CustomerCode == "ZENVOTRA" && SMMain.IsWinsockSendDieInfo == true)
            {
                // Empty or score/edge/size failures carry an "E" or "F" somewhere in the status.
                // The measured fields are then zeroed so no measurements of a wrongly located die
                // go out. Any letter in the string triggers this, not just the first.
                if (m_strStatus.Contains("E") || m_strStatus.Contains("F")) //Empty Die & Score Fail
                {
                    // Only the geometry and chip-in fields are zeroed. Corner and inner-length
                    // fields keep their values.
                    m_strChipInLength = m_strChipInDepth = m_strDieAngle = m_strDieHeight = m_strDieWidth = "00000000";
                    m_strDieAngleSign = "P";
                }
                #region Five Layer
                // The inner-length depth fields send the configured limits, in hundredths, not
                // measured values.
                if (SMIPK.IsEnableInnerLength)
                {
                    // Example: a setting of 12.5 gives 1250, sent as "00001250".
                    if (SMIPK.IsCheckChipInnerLength || SMIPK.IsCheckAccumChipInnerLength_A)
                    {
                        m_strInnerLengthADepth = (SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_A * 100).ToString("00000000");
                    }
                    if (SMIPK.IsCheckChipInnerLength_B || SMIPK.IsCheckAccumChipInnerLength_B)
                    {
                        m_strInnerLengthBDepth = (SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_B * 100).ToString("00000000");
                    }
                    if (SMIPK.IsCheckChipInnerLength_C || SMIPK.IsCheckAccumChipInnerLength_C)
                    {
                        m_strInnerLengthCDepth = (SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_C * 100).ToString("00000000");
                    }
                }
                #endregion

                #region Create message
                if (SMMain.isTurnOnExtraWinsock)
                {
                    // Extended reply: "05", the first status letter, "Y", the angle sign, then the
                    // fixed 8-digit fields and a closing "Z". The receiver depends on field order
                    // and width, so add or move fields only together with it.
                    return "05" + m_strStatus.Substring(0, 1) + "Y" + m_strDieAngleSign + m_strDieAngle + m_strDieWidth + m_strDieHeight + m_strChipInDepth +
                m_strChipInLength + m_strCornerChipAngle + m_strCornerChipSize + m_strInnerLengthADepth + m_strInnerLengthALength + m_strInnerLengthAAccumLength +
                m_strInnerLengthBDepth + m_strInnerLengthBLength + m_strInnerLengthBAccumLength +
                m_strInnerLengthCDepth + m_strInnerLengthCLength + m_strInnerLengthCAccumLength + "Z";
                }
                // Short form of the same reply, with angle, width, height, chip depth and chip
                // length only. Example: status "P", angle +0.12345 and width 1.25 give
                // "05PYP00012345" followed by "00125000", the height, depth and length fields, and
                // "Z".
                return "05" + m_strStatus.Substring(0, 1) + "Y" + m_strDieAngleSign + m_strDieAngle + m_strDieWidth + m_strDieHeight + m_strChipInDepth +
                    m_strChipInLength + "Z";
                #endregion
            }
            #endregion

            // The standalone reply takes priority over the customer-specific reply below, but
            // comes after the die-info reply, which has already returned.
            if (SMMain.IsStandaloneIPK)
            {
                // Standalone mode replies "30" plus the status letter plus "Y", with no
                // measurement fields.
                return "30" + m_strStatus.Substring(0, 1) + "Y";
            }


            // The five-character form is chosen by customer code only, after the die-info and
            // standalone forms have been tried.
            if (SMMain.CustomerCode == "LANLETOR")
            {
                // LANLETOR gets a 5-character reply. The overall letter is followed by separate
                // die-size and chip letters. Each of those is "Z" or "H" when that check set it,
                // otherwise "P".
                if (m_DieSizeResult == "")
                { m_DieSizeResult = "P"; }
                if (m_ChipResult == "")
                { m_ChipResult = "P"; }
                string strTemp1 = m_strStatus.Substring(0, 1);
                // Example: a die that failed size only gives "05ZZPY". A die that passed gives
                // "05PPPY".
                return "05" + strTemp1 + m_DieSizeResult + m_ChipResult + "Y";
            }
            else
                return "05" + m_strStatus.Substring(0, 1) + "Y";
        }
        #endregion
    }
}
