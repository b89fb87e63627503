/*
 * Runs one in-pocket inspection cycle and reports it. Loop or single production runs first, then
 * customer-specific flags are set. ImageNamingFormat builds the image name in m_strStatus, and
 * images may then be saved. The result string m_strProductionMessage is sent over a socket chosen
 * by standalone mode. Grab and process timings go into ring buffers and debug messages.
 * ImageNamingFormat must run before the manual pass and fail flags are cleared, because it reads
 * them.
 */
using System;
using System.Windows.Forms;
using Common;
using VisionCommon;
using VisionCommon.Interface;
using System.Linq;

namespace IPK
{
    public partial class IPKForm : Form, IVisionModule
    {
        /// <summary>
        /// When processing fails, the method returns right after the status message. That unit then
        /// gets no image name, no saved image, no socket reply and no timing record.
        /// </summary>
        public void IOProduction()
        {          
            if (SMIPK.IsLoopTemplate)
            {
                if (!LoopProduction())
                {
                    SMMain.SendStatusMsg(SMIPK.VisionFullName + " - Process Error");
                    return;
                }
            }
            else
            {
                if (!Production(false))
                {
                    SMMain.SendStatusMsg(SMIPK.VisionFullName + " - Process Error");
                    return;
                }
            }         

            if (SMMain.CustomerCode == "DALTAVIK" && SMIPK.CurrentDieResult != VisionCategory.Pass && SMMain.IsSaveMISC && !SMMain.IsTrailerLeader)
            {
                SMMain.IsSwitchToIPK = true;
            }

            if (SMMain.CustomerCode == "LANLETOR" && SMIPK.CurrentDieResult != VisionCategory.Pass && m_VPIPK.IsRotateImg == true)
            {
                IsShowDefect = true;
            }

            ImageNamingFormat();

            m_hptSaveImg.Start();
            if (SMMain.IsSaveAllImage) SaveProductionImage();
            m_hptSaveImg.Stop();

            // The manual pass and fail flags are cleared once naming and saving have read them.
            SMIPK.IsManualPass = SMIPK.IsManualFail = false;

            if (m_hptSaveImg.Duration_ms > 0)            
                TimerLog.Append(SMIPK.VisionCodeName + "_SaveImage", m_hptSaveImg.Duration_ms);        

            // The third character of the production message decides the fail report, so the
            // message needs at least three characters or Substring throws.
            if (SMMain.CustomerCode == "LANLETOR" && m_strProductionMessage.Substring(2, 1) != "P")
            {
                SMMain.SendStatusMsg("In-Pocket Vision Fail. Unit Coordinate X = " + SMIPK.m_strWaferCoordinateX.ToString() + ". Unit Coordinate Y = " + SMIPK.m_strWaferCoordinateY.ToString());
            }

            if (SMMain.IsStandaloneIPK)
            {
                this.m_WinsockServer.SendMsg(m_strProductionMessage, m_WinsockServer.SocketVision30);   
            }
            else
            {
                this.m_WinsockServer.SendMsg(m_strProductionMessage, m_WinsockServer.SocketVision5);   
            }

            if (SMMain.IsWriteTimerLog)
            {
                // Counter is shared by both arrays. A negative duration leaves that slot
                // unchanged, but the counter still advances.
                if (SMIPK.hptGrab.Duration_ms >= 0)
                {
                    SMIPK.GrabArray[SMIPK.Counter] = SMIPK.hptGrab.Duration_ms.ToString("0.00");
                }

                if (SMIPK.hptProcess.Duration_ms >= 0)
                {
                    SMIPK.ProcessArray[SMIPK.Counter] = SMIPK.hptProcess.Duration_ms.ToString("0.00");
                }

                SMIPK.Counter++;
                // The counter wraps when either array is full, so with lengths 100 and 50 it
                // cycles through 0 to 49 only.
                if (SMIPK.Counter >= SMIPK.GrabArray.Length || SMIPK.Counter >= SMIPK.ProcessArray.Length)
                    SMIPK.Counter = 0;
            }            

            // The process timer is stopped only here, so the reported process time also covers
            // naming, saving and sending the reply.
            SMIPK.hptProcess.Stop();
            if (SMIPK.hptGrab.Duration_ms > 0 || SMIPK.hptProcess.Duration_ms > 0)
            {
                // A retry logs the same debug line as a normal run and also posts the die result
                // as a status message.
                if (!SMIPK.m_bProdRetry) SMMain.SendDebugMsg(string.Format(SMIPK.VisionName + " : Grab - {0}ms; Process - {1}ms; Winsock - {2}", SMIPK.hptGrab.Duration_ms.ToString("0.000"), SMIPK.hptProcess.Duration_ms.ToString("0.000"), m_strProductionMessage));
                else
                {
                    SMMain.SendDebugMsg(string.Format(SMIPK.VisionName + " : Grab - {0}ms; Process - {1}ms; Winsock - {2}", SMIPK.hptGrab.Duration_ms.ToString("0.000"), SMIPK.hptProcess.Duration_ms.ToString("0.000"), m_strProductionMessage));
                    SMMain.SendStatusMsg(string.Format("(Retry) " + SMIPK.VisionName + " : Status - {0}", SMIPK.CurrentDieResult.ToString()));
                }
            }
        }

        /// <summary>
        /// Rewrites m_strStatus in place, choosing the format by customer code. In the default
        /// branch, status "Fail" with lot "L1", wafer "W2" and coordinates "3" and "4" becomes "L1
        /// W2 Fail 34".
        /// </summary>
        private void ImageNamingFormat()
        {
            if (SMIPK.m_IORetry) m_strStatus = "Retry - " + m_strStatus;
            
            if (SMMain.CustomerCode == "DALTAVIK")
            {
                if (SMMain.IsReelToReelMode) m_strStatus += "_" + SMMain.r_ReelID + "_" + SMIPK.PocketNum;
                else
                    m_strStatus += "_" + SMMain.r_WaferID + "_" + SMIPK.m_strWaferCoordinateX + SMIPK.m_strWaferCoordinateY;    
            }
            else if (SMMain.CustomerCode == "GARRITOR" && SMMain.IsNewImageNaming)
            {
                // This branch replaces m_strStatus completely, so the "Retry - " prefix added
                // above is dropped and marked by the "_Retry" suffix instead.
                if (SMIPK.m_IORetry) m_strStatus = SMMain.r_WaferID + '_' + SMIPK.m_strWaferCoordinateX + '.' + SMIPK.m_strWaferCoordinateY + '_' + SMMain.r_ReelID + '_' + SMIPK.PocketNum + "_Retry";
                else if (SMIPK.IsManualFail || SMIPK.IsManualPass) m_strStatus = SMMain.r_WaferID + '_' + SMIPK.m_strWaferCoordinateX + '.' + SMIPK.m_strWaferCoordinateY + '_' + SMMain.r_ReelID + '_' + SMIPK.PocketNum + "_Reinspection";
                else m_strStatus = SMMain.r_WaferID + '_' + SMIPK.m_strWaferCoordinateX + '.' + SMIPK.m_strWaferCoordinateY + '_' + SMMain.r_ReelID + '_' + SMIPK.PocketNum;
            }
            else
            {
                m_strStatus += " " + SMIPK.m_strWaferCoordinateX + SMIPK.m_strWaferCoordinateY;
                m_strStatus = SMMain.r_LotID + " " + SMMain.r_WaferID + " " + m_strStatus ;
            }

            if (SMMain.CustomerCode == "BRANEMEX"|| SMMain.CustomerCode == "QORVODZ")
            {
                // Spaces are stripped from the vision name before it is appended, so "IPK 1" adds
                // "_IPK1".
                m_strStatus += "_" + SMIPK.VisionName.Replace(" ", "");
            }

        }
        
    }
}
