/*
 * Handles two jobs on this form: the crack-threshold preview and the motorized zoom and focus
 * lens. The threshold text box and track bar pick a source image from the inspection-setting mode,
 * the snap mode, the first-snap flag and whether presetting is done. They then either threshold
 * that image or run AdvanceCrack and invert its result, and both paths write into bwCalibration
 * before redrawing. For the lens, ConnectMotor opens a USB or serial handle on the old board, or
 * relies on the SDK controller on the new board. It then runs HomeMotor and MoveOriginalLocation
 * for each homing cycle, and finally CheckZoomLocation. Every wait loop polls
 * ReadMotorLocationState, which refreshes the shared ZoomState, FocusState, ZoomLocation and
 * FocusLocation fields that the other methods then read.
 */
using System;
using System.Drawing.Printing;
using System.Threading;
using System.Windows.Forms;
using Euresys.Open_eVision_1_2;
using Navitar;
using SRMControl;
using VisionCommon;
using VisionCommon.Interface;

namespace IPK
{
	public partial class IPKForm : Form, IVisionModule
	{
		/// <summary>
		/// Processing runs only while the text box has focus, so the text written back by
		/// CrackThresholdTB_Scroll does not process the image a second time. The field is set to 0
		/// first, and TryParse also leaves 0 on failure. Non-integers and values outside 0 to 254
		/// change nothing. For example, "300" parses but fails the range check, while "120" moves
		/// the track bar to 120 and reprocesses.
		/// </summary>
		private void CrackThresholdTxtBox_TextChanged(object sender, EventArgs e)
		{
			m_nSettingCrackThreshold = 0;
			if (CrackThresholdTxtBox.Focused == true)
			{
				if (int.TryParse(CrackThresholdTxtBox.Text, out m_nSettingCrackThreshold))
				{
					if (m_nSettingCrackThreshold <= 254 && m_nSettingCrackThreshold >= 0)
					{
						CrackThresholdTB.Value = m_nSettingCrackThreshold;
						// With inspection settings on and a snap mode other than eFirstSide,
						// FirstSnap_BlackCrack chooses between the first image pair
						// (bwMain/bwRotated) and the 2nd pair. Every other case uses the first
						// pair.
						if (SMMain.IsUseInspectionSetting == true)
						{
							if (SMIPK.m_SnapMode != SnapModeMarking.eFirstSide)
							{
								if (SMIPK.FirstSnap_BlackCrack == true)
								{
									if (SMMain.isUseAdvanceCrack == false)
									{
										// Once presetting inspection is done, the rotated image is
										// used instead of the main image. The same rule applies in
										// every branch below.
										if (IsPresettingInspectionDone == true)
											EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, CrackThresholdTB.Value);
										else
											EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, CrackThresholdTB.Value);
									}
									else
									{
										// The kernel size is parsed from txbCrackKernel each time,
										// so the current text of that box is used along with the
										// threshold.
										if (IsPresettingInspectionDone == true)
											m_VPIPK.AdvanceCrack.Process(m_VPIPK.bwRotated, int.Parse(txbCrackKernel.Text), CrackThresholdTB.Value);
										else
											m_VPIPK.AdvanceCrack.Process(m_VPIPK.bwMain, int.Parse(txbCrackKernel.Text), CrackThresholdTB.Value);
										// AdvanceCrack leaves its output in Result. Inverting it
										// into bwCalibration puts the advance path's output in the
										// same buffer the plain threshold path fills.
										EasyImage.Oper(EArithmeticLogicOperation.Invert, m_VPIPK.AdvanceCrack.Result, m_VPIPK.bwCalibration);
									}
								}
								else
								{
									if (SMMain.isUseAdvanceCrack == false)
									{
										if (IsPresettingInspectionDone == true)
											EasyImage.Threshold(m_VPIPK.bwRotated2nd, m_VPIPK.bwCalibration, CrackThresholdTB.Value);
										else
											EasyImage.Threshold(m_VPIPK.bwMain2nd, m_VPIPK.bwCalibration, CrackThresholdTB.Value);
									}
									else
									{
										if (IsPresettingInspectionDone == true)
											m_VPIPK.AdvanceCrack.Process(m_VPIPK.bwRotated2nd, int.Parse(txbCrackKernel.Text), CrackThresholdTB.Value);
										else
											m_VPIPK.AdvanceCrack.Process(m_VPIPK.bwMain2nd, int.Parse(txbCrackKernel.Text), CrackThresholdTB.Value);
										EasyImage.Oper(EArithmeticLogicOperation.Invert, m_VPIPK.AdvanceCrack.Result, m_VPIPK.bwCalibration);
									}
								}
							}
							else
							{
								if (SMMain.isUseAdvanceCrack == false)
								{
									if (IsPresettingInspectionDone == true)
										EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, CrackThresholdTB.Value);
									else
										EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, CrackThresholdTB.Value);
								}
								else
								{
									if (IsPresettingInspectionDone == true)
										m_VPIPK.AdvanceCrack.Process(m_VPIPK.bwRotated, int.Parse(txbCrackKernel.Text), CrackThresholdTB.Value);
									else
										m_VPIPK.AdvanceCrack.Process(m_VPIPK.bwMain, int.Parse(txbCrackKernel.Text), CrackThresholdTB.Value);
									EasyImage.Oper(EArithmeticLogicOperation.Invert, m_VPIPK.AdvanceCrack.Result, m_VPIPK.bwCalibration);
								}
							}
						}
						else
						{
							if (SMMain.isUseAdvanceCrack == false)
							{
								if (IsPresettingInspectionDone == true)
									EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, CrackThresholdTB.Value);
								else
									EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, CrackThresholdTB.Value);
							}
							else
							{
								if (IsPresettingInspectionDone == true)
									m_VPIPK.AdvanceCrack.Process(m_VPIPK.bwRotated, int.Parse(txbCrackKernel.Text), CrackThresholdTB.Value);
								else
									m_VPIPK.AdvanceCrack.Process(m_VPIPK.bwMain, int.Parse(txbCrackKernel.Text), CrackThresholdTB.Value);
								EasyImage.Oper(EArithmeticLogicOperation.Invert, m_VPIPK.AdvanceCrack.Result, m_VPIPK.bwCalibration);
							}
						}
						// Redraw happens only after an accepted value, with the current zoom
						// scales and the same presetting flag that chose the source image.
						m_VPIPK.RedrawChipThreshold(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY, IsPresettingInspectionDone);
					}
				}
			}
		}

		/// <summary>
		/// Uses the same source-image selection as the text-box handler. It has no parse or range
		/// check because the value comes straight from the track bar.
		/// </summary>
		private void CrackThresholdTB_Scroll(object sender, EventArgs e)
		{
			if (SMMain.IsUseInspectionSetting == true)
			{
				if (SMIPK.m_SnapMode != SnapModeMarking.eFirstSide)
				{
					if (SMIPK.FirstSnap_BlackCrack == true)
					{
						if (SMMain.isUseAdvanceCrack == false)
						{
							if (IsPresettingInspectionDone == true)
								EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, CrackThresholdTB.Value);
							else
								EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, CrackThresholdTB.Value);
						}
						else
						{
							if (IsPresettingInspectionDone == true)
								m_VPIPK.AdvanceCrack.Process(m_VPIPK.bwRotated, int.Parse(txbCrackKernel.Text), CrackThresholdTB.Value);
							else
								m_VPIPK.AdvanceCrack.Process(m_VPIPK.bwMain, int.Parse(txbCrackKernel.Text), CrackThresholdTB.Value);
							EasyImage.Oper(EArithmeticLogicOperation.Invert, m_VPIPK.AdvanceCrack.Result, m_VPIPK.bwCalibration);
						}
					}
					else
					{
						if (SMMain.isUseAdvanceCrack == false)
						{
							if (IsPresettingInspectionDone == true)
								EasyImage.Threshold(m_VPIPK.bwRotated2nd, m_VPIPK.bwCalibration, CrackThresholdTB.Value);
							else
								EasyImage.Threshold(m_VPIPK.bwMain2nd, m_VPIPK.bwCalibration, CrackThresholdTB.Value);
						}
						else
						{
							if (IsPresettingInspectionDone == true)
								m_VPIPK.AdvanceCrack.Process(m_VPIPK.bwRotated2nd, int.Parse(txbCrackKernel.Text), CrackThresholdTB.Value);
							else
								m_VPIPK.AdvanceCrack.Process(m_VPIPK.bwMain2nd, int.Parse(txbCrackKernel.Text), CrackThresholdTB.Value);
							EasyImage.Oper(EArithmeticLogicOperation.Invert, m_VPIPK.AdvanceCrack.Result, m_VPIPK.bwCalibration);
						}
					}
				}
				else
				{
					if (SMMain.isUseAdvanceCrack == false)
					{
						if (IsPresettingInspectionDone == true)
							EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, CrackThresholdTB.Value);
						else
							EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, CrackThresholdTB.Value);
					}
					else
					{
						if (IsPresettingInspectionDone == true)
							m_VPIPK.AdvanceCrack.Process(m_VPIPK.bwRotated, int.Parse(txbCrackKernel.Text), CrackThresholdTB.Value);
						else
							m_VPIPK.AdvanceCrack.Process(m_VPIPK.bwMain, int.Parse(txbCrackKernel.Text), CrackThresholdTB.Value);
						EasyImage.Oper(EArithmeticLogicOperation.Invert, m_VPIPK.AdvanceCrack.Result, m_VPIPK.bwCalibration);
					}
				}
			}
			else
			{
				if (SMMain.isUseAdvanceCrack == false)
				{
					if (IsPresettingInspectionDone == true)
						EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, CrackThresholdTB.Value);
					else
						EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, CrackThresholdTB.Value);
				}
				else
				{
					if (IsPresettingInspectionDone == true)
						m_VPIPK.AdvanceCrack.Process(m_VPIPK.bwRotated, int.Parse(txbCrackKernel.Text), CrackThresholdTB.Value);
					else
						m_VPIPK.AdvanceCrack.Process(m_VPIPK.bwMain, int.Parse(txbCrackKernel.Text), CrackThresholdTB.Value);
					EasyImage.Oper(EArithmeticLogicOperation.Invert, m_VPIPK.AdvanceCrack.Result, m_VPIPK.bwCalibration);
				}
			}
			// Writing the text box fires its TextChanged handler, but that handler skips
			// processing because the track bar, not the text box, has focus.
			CrackThresholdTxtBox.Text = CrackThresholdTB.Value.ToString();
			m_VPIPK.RedrawChipThreshold(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY, IsPresettingInspectionDone);
		}

		/// <summary>
		/// Stores the loading bar in m_GeneralLoadingBar, the same field that the moving-motor
		/// splash methods use.
		/// </summary>
		private void ShowSplash()
		{
			m_GeneralLoadingBar = new GeneralLoadingBar("Loading Recipe ...");
			m_GeneralLoadingBar.StartLoading();
		}

		/// <summary>
		/// Returns early when no bar is open. Clearing the field afterwards makes a second close
		/// call harmless.
		/// </summary>
		private void CloseSplash()
		{
			if (m_GeneralLoadingBar == null)
			{
				return;
			}
			m_GeneralLoadingBar.CloseLoading();
			m_GeneralLoadingBar.Dispose();
			m_GeneralLoadingBar = null;
		}

		#region Code to change setting pages

		/// <summary>
		/// Shows only the mark-inspection group and disables this button while enabling the other
		/// page buttons, so the current page's button cannot be pressed again.
		/// </summary>
		private void btnSwitchSetting_Click(object sender, EventArgs e)
		{
			pnlOuterEdgeSettings.Visible = false;
			gbMarkInspection.Visible = true;
			gbSurfaceInspection.Visible = false;
			ContaminationGB.Visible = false;
			btnSwitchSetting.Enabled = false;
			btnContamSetting.Enabled = btnMainSetting.Enabled = OrientationSettingBtn.Enabled = true;
			panel2.Visible = false;
			// This only ever makes the orientation button visible; nothing here hides it.
			if (SMMain.IsVerifyPinOrientationDuringLearning)
				OrientationSettingBtn.Visible = true;
		}

		#endregion Code to change setting pages

		#region In-Pocket B Motor, Zoom, Focus

		// In Pocket B motor controller registers
		private const byte ZoomTargetRegister = 16;
		/// <summary>
		/// Zoom registers start at 16 and focus registers at 32, with the same offsets: target +0,
		/// position +2, limit command +3, status +4. For example, focus status is 32 + 4 = 36.
		/// </summary>
		private const byte ZoomPositionRegister = 18;
		private const byte ZoomLimitCommandRegister = 19;
		private const byte ZoomStatusRegister = 20;
		private const byte FocusTargetRegister = 32;
		private const byte FocusPositionRegister = 34;
		private const byte FocusLimitCommandRegister = 35;
		private const byte FocusStatusRegister = 36;

		/// <summary>
		/// Fixed home position for both motors. It becomes the track bar minimum and the lower
		/// clamp in MoveOriginalLocation.
		/// </summary>
		private const int MotorHomeLocation = 10;
		/// <summary>
		/// Fixed travel limits for the old board. On the new board the limits come from the SDK
		/// controller instead.
		/// </summary>
		private const int OldBoardZoomLimit = 26500;
		private const int OldBoardFocusLimit = 9500;
		/// <summary>
		/// Status values that end the wait loops after homing or moving: the first for the old
		/// board, the second for the new board.
		/// </summary>
		private const int OldBoardMoveDoneState = 512;
		private const int NewBoardMoveDoneState = 3584;

		#region Method

		// Connection
		public bool ConnectMotor()
		{
			// On the new board no handle is opened, so the handle stays 0 and the old-board
			// failure check below is skipped.
			USBMotorControllerHandle = 0;

			if (!SMMain.NewMotorizedBoard)
			{
				if (SMMain.IsConnectSerial == false)
				{
					USBMotorControllerHandle = MotorControl.USBConnectionConnect(5, 16385);
					SMMain.SendDebugMsg("USB Board " + SMIPK.VisionCodeName + " Serial : " + MotorControl.USBGetSerialNumber(USBMotorControllerHandle));
				}
				else
				{
					// On a failed serial connect the loop retries while the count is 0 or 1,
					// giving at most three attempts in total, 100 ms apart.
					int nConnectionCount = 0;
					USBMotorControllerHandle = MotorControl.SerConnectionConnect(5, 16385);
					SMMain.SendDebugMsg(SMIPK.VisionCodeName + " Motor COM : " + USBMotorControllerHandle);
					while ((USBMotorControllerHandle == 0) && (nConnectionCount <= 1))
					{
						USBMotorControllerHandle = MotorControl.SerConnectionConnect(5, 16385);
						nConnectionCount += 1;
						Thread.Sleep(100);
					}
					SMMain.SendDebugMsg(SMIPK.VisionCodeName + " Motor COM : " + USBMotorControllerHandle);
				}
			}
			
			if (!SMMain.NewMotorizedBoard)
			{
				// A handle of 0 or 256 counts as a failed connection. LoadEnvironment still runs
				// before the method returns false.
				if (USBMotorControllerHandle == 256 || USBMotorControllerHandle == 0)
				{
					SMIPK.IsConnectMotor = false;
					LoadEnvironment();
					return false;
				}
			}
			
			SMIPK.IsConnectMotor = true;

			// Each cycle homes both motors and then moves to the recipe positions. A counter of
			// zero skips homing entirely.
			for (int i = 0; i < SMMain.MotorizedHomingCounter; i++)
			{
				SMMain.SendDebugMsg(SMIPK.VisionName + " Motorized Homing Cycle : " + (i + 1));
				HomeMotor();
				MoveOriginalLocation();
			}

			// Compares the recipe against the positions left by the last status read of the homing
			// cycles.
			CheckZoomLocation();

			LoadEnvironment();

			return true;
		}

		/// <summary>
		/// Reads zoom status, zoom position, focus status and focus position into the shared fields
		/// and shows them on the labels. Returns false when the connection flag ends up 0,
		/// including after an exception. Every wait loop in this file depends on this method to
		/// advance its state.
		/// </summary>
		private bool ReadMotorLocationState()
		{
			try
			{
				if (!SMMain.NewMotorizedBoard)
				{
					if (SMMain.IsConnectSerial == false)
					{
						// On the old board only the zoom status read decides the connection flag;
						// the other three read results are not checked.
						SMIPK.IsMotorizedCardConnect = MotorControl.USBConnectionRead(USBMotorControllerHandle, ZoomStatusRegister, ref ZoomState);
						MotorControl.USBConnectionRead(USBMotorControllerHandle, ZoomPositionRegister, ref ZoomLocation);
						MotorControl.USBConnectionRead(USBMotorControllerHandle, FocusStatusRegister, ref FocusState);
						MotorControl.USBConnectionRead(USBMotorControllerHandle, FocusPositionRegister, ref FocusLocation);
					}
					else
					{
						SMIPK.IsMotorizedCardConnect = MotorControl.SerConnectionRead(USBMotorControllerHandle, ZoomStatusRegister, ref ZoomState);
						MotorControl.SerConnectionRead(USBMotorControllerHandle, ZoomPositionRegister, ref ZoomLocation);
						MotorControl.SerConnectionRead(USBMotorControllerHandle, FocusStatusRegister, ref FocusState);
						MotorControl.SerConnectionRead(USBMotorControllerHandle, FocusPositionRegister, ref FocusLocation);
					}
				}
				else
				{
					if (m_NavitarSDKController.Connected == true)
						SMIPK.IsMotorizedCardConnect = 1;
					else
						SMIPK.IsMotorizedCardConnect = 0;
					ZoomState = m_NavitarSDKController.Read(ZoomStatusRegister);
					
					// Raw status readings above 5000 are shifted down by 16384, which turns high
					// readings into negative ones. For example, 16380 becomes -4.
					if (ZoomState > 5000)
						ZoomState -= 16384;
					
					// Short pauses separate the consecutive reads on the new board.
					Thread.Sleep(10);

					ZoomLocation = m_NavitarSDKController.Read(ZoomPositionRegister);
					
					Thread.Sleep(10);

					FocusState = m_NavitarSDKController.Read(FocusStatusRegister);
					if (FocusState > 5000)
						FocusState -= 16384;
					
					Thread.Sleep(10);

					FocusLocation = m_NavitarSDKController.Read(FocusPositionRegister);
					
					Thread.Sleep(10);
				}
				ZoomReadingLbl.Text = ZoomLocation.ToString("0");
				FocusReadingLbl.Text = FocusLocation.ToString("0");
				ZoomStateLbl.Text = ZoomState.ToString("0");
				FocusStateLbl.Text = FocusState.ToString("0");

			}
			catch (Exception ex)
			{
				// On failure the flag is cleared and a message box blocks until dismissed, so a
				// polling loop that calls this method then breaks out.
				SMMain.SendDebugMsg(ex.ToString());
				SMIPK.IsMotorizedCardConnect = 0;
				MessageBox.Show("In-Pocket B Vision read motor location error. Please check connection for In-Pocket B Vision Motorized Lens.");
			}

			if (SMIPK.IsMotorizedCardConnect == 0)
				return false;
				
			return true;
		}

		/// <summary>
		/// Homing runs in order: write 0 to both limit commands, wait for both states to reach 0,
		/// set the home positions, write 1 to both limit commands, then wait for the board's
		/// move-done state. Track bar limits are updated along the way.
		/// </summary>
		private void HomeMotor()
		{
			// The shared temp field holds the value written; the old-board write calls take it by
			// ref.
			temp = 0;
			if (!SMMain.NewMotorizedBoard)
			{
				if (SMMain.IsConnectSerial == false)
				{
					MotorControl.USBConnectionWrite(USBMotorControllerHandle, ZoomLimitCommandRegister, ref temp);
				}
				else
				{
					MotorControl.SerConnectionWrite(USBMotorControllerHandle, ZoomLimitCommandRegister, ref temp);
				}
			}
			else
			{
				m_NavitarSDKController.Write(ZoomLimitCommandRegister, temp);
			}
			temp = 0;

			if (!SMMain.NewMotorizedBoard)
			{
				if (SMMain.IsConnectSerial == false)
				{
					MotorControl.USBConnectionWrite(USBMotorControllerHandle, FocusLimitCommandRegister, ref temp);
				}
				else
				{
					MotorControl.SerConnectionWrite(USBMotorControllerHandle, FocusLimitCommandRegister, ref temp);
				}
			}
			else
			{
				m_NavitarSDKController.Write(FocusLimitCommandRegister, temp);
			}
			
			ReadMotorLocationState();

			// Homing is written as 0 to both limit command registers, then this waits until both
			// status reads return 0, or until a read fails.
			while (ZoomState != 0 || FocusState != 0)
			{
				if (!ReadMotorLocationState()) break;
				Thread.Sleep(50);
			}

			// Home is the fixed constant, not a value read from the motors.
			SMIPK.ZoomHome = MotorHomeLocation;
			SMIPK.FocusHome = MotorHomeLocation;

			trbZoom.Minimum = SMIPK.ZoomHome;
			trbFocus.Minimum = SMIPK.FocusHome;

			// Writing 1 to the limit commands starts the second phase, whose completion is the
			// move-done state rather than 0.
			temp = 1;

			if (!SMMain.NewMotorizedBoard)
			{
				if (SMMain.IsConnectSerial == false)
				{
					MotorControl.USBConnectionWrite(USBMotorControllerHandle, ZoomLimitCommandRegister, ref temp);
				}
				else
				{
					MotorControl.SerConnectionWrite(USBMotorControllerHandle, ZoomLimitCommandRegister, ref temp);
				}
			}
			else
			{
				m_NavitarSDKController.Write(ZoomLimitCommandRegister, temp);
			}
			
			temp = 1;

			if (!SMMain.NewMotorizedBoard)
			{
				if (SMMain.IsConnectSerial == false)
				{
					MotorControl.USBConnectionWrite(USBMotorControllerHandle, FocusLimitCommandRegister, ref temp);
				}
				else
				{
					MotorControl.SerConnectionWrite(USBMotorControllerHandle, FocusLimitCommandRegister, ref temp);
				}
			}
			else
			{
				m_NavitarSDKController.Write(FocusLimitCommandRegister, temp);
			}

			// The pause lets the motors start moving before the state is read.
			Thread.Sleep(500);
			
			ReadMotorLocationState();

			// Both checks must see nonzero positions before the method waits for move-done. If the
			// zoom check fails, the focus check does not run, because the && stops evaluation.
			if (CheckZoomResponse() && CheckFocusResponse())
			{
				if (SMMain.NewMotorizedBoard)
				{
					while (ZoomState != NewBoardMoveDoneState || FocusState != NewBoardMoveDoneState)
					{
						if (!ReadMotorLocationState()) break;
						Thread.Sleep(50);
					}
				}
				else
				{
					while (ZoomState != OldBoardMoveDoneState || FocusState != OldBoardMoveDoneState)
					{
						if (!ReadMotorLocationState()) break;
						Thread.Sleep(50);
					}
				}
			}
			// Limits are set even when the response checks failed, so the track bar maximums are
			// always refreshed.
			if (!SMMain.NewMotorizedBoard)
			{
				SMIPK.ZoomLimit = OldBoardZoomLimit;
				SMIPK.FocusLimit = OldBoardFocusLimit;
			}
			else
			{
				SMIPK.ZoomLimit = m_NavitarSDKController.ZoomMax;
				SMIPK.FocusLimit = m_NavitarSDKController.FocusMax;
			}

			trbZoom.Maximum = SMIPK.ZoomLimit;
			trbFocus.Maximum = SMIPK.FocusLimit;

		}

		/// <summary>
		/// Performs a single status read. On failure it marks the motor disconnected, requests a
		/// restart flag and posts a status message.
		/// </summary>
		public bool CheckMotorConnection()
		{
			if (ReadMotorLocationState())
			{
				SMIPK.IsConnectMotor = true;
				return true;
			}
			else
			{
				SMIPK.IsConnectMotor = false;
				SMIPK.IsRestartMotorDisconnect = true;
				SMMain.SendStatusMsg(SMIPK.VisionName + " : Motorized Lens is disconnected");
				return false;
			}
		}

		/// <summary>
		/// Clamps the recipe zoom and focus into the range from home to limit, overwriting the
		/// stored recipe values. It then writes both targets and polls until each motor reports 0
		/// or its board's move-done state. For example, a recipe zoom of 30000 on the old board
		/// becomes 26500.
		/// </summary>
		public void MoveOriginalLocation()
		{
			if (SMIPK.ZoomLocation < SMIPK.ZoomHome)
				SMIPK.ZoomLocation = SMIPK.ZoomHome;
			else if (SMIPK.ZoomLocation > SMIPK.ZoomLimit)
				SMIPK.ZoomLocation = SMIPK.ZoomLimit;

			if (SMIPK.FocusLocation < SMIPK.FocusHome)
				SMIPK.FocusLocation = SMIPK.FocusHome;
			else if (SMIPK.FocusLocation > SMIPK.FocusLimit)
				SMIPK.FocusLocation = SMIPK.FocusLimit;

            // Zoom and focus targets are written one after the other, with no wait in between, so
            // both motors can move at once.
            temp = SMIPK.ZoomLocation;
			if (!SMMain.NewMotorizedBoard)
			{
				if (SMMain.IsConnectSerial == false)
				{
					MotorControl.USBConnectionWrite(USBMotorControllerHandle, ZoomTargetRegister, ref temp);
				}
				else
				{
					MotorControl.SerConnectionWrite(USBMotorControllerHandle, ZoomTargetRegister, ref temp);
				}
			}
			else
			{
				m_NavitarSDKController.Write(ZoomTargetRegister, temp);
			}
			temp = SMIPK.FocusLocation;
			if (!SMMain.NewMotorizedBoard)
			{
				if (SMMain.IsConnectSerial == false)
				{
					MotorControl.USBConnectionWrite(USBMotorControllerHandle, FocusTargetRegister, ref temp);
				}
				else
				{
					MotorControl.SerConnectionWrite(USBMotorControllerHandle, FocusTargetRegister, ref temp);
				}
			}
			else
			{
				m_NavitarSDKController.Write(FocusTargetRegister, temp);
			}
			
			ReadMotorLocationState();

			// Wait for finish moving
			if (!SMMain.NewMotorizedBoard)
			{
				// A state of 0 or the board's move-done value both end the wait, as does a failed
				// read; any other state, including a negative one, keeps polling every 50 ms.
				while ((ZoomState != 0 && ZoomState != OldBoardMoveDoneState) || (FocusState != 0 && FocusState != OldBoardMoveDoneState))
				{
					if (!ReadMotorLocationState()) break;
					Thread.Sleep(50);
				}
			}
			else
			{
				while ((ZoomState != 0 && ZoomState != NewBoardMoveDoneState) || (FocusState != 0 && FocusState != NewBoardMoveDoneState))
				{
					if (!ReadMotorLocationState()) break;
					Thread.Sleep(50);
				}
			}
		}

		/// <summary>
		/// Only zoom position is compared with the recipe; focus is logged but never decides the
		/// retry. Up to three home-and-move rounds run while they differ. If zoom still differs
		/// after that, IsChangeZoom is set so calibration can be requested. Any exception is logged
		/// rather than thrown.
		/// </summary>
		public void CheckZoomLocation()
		{
			try
			{
				ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionCodeName, " Recipe Zoom : " + SMIPK.ZoomLocation + " Motor Zoom : " + ZoomLocation);
				ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionCodeName, " Recipe Focus : " + SMIPK.FocusLocation + " Motor Zoom : " + FocusLocation);
				if (ZoomLocation != SMIPK.ZoomLocation)
				{
					SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Current Zoom Position is different with recipe.");
					SMMain.SendStatusMsg("Recipe Zoom : " + SMIPK.ZoomLocation + " Motor Zoom : " + ZoomLocation);
					ShowMovingMotorSplash();
					int count = 0;
					try
					{
						while (ZoomLocation != SMIPK.ZoomLocation && count < 3)
						{
							// Continue to home until zoom location matches
							HomeMotor();
							MoveOriginalLocation();
							count++;
						}
					}
					finally
					{
						// The finally block closes the splash even when homing throws, before the
						// outer catch logs the exception.
						CloseMovingMotorSplash();
					}
					if (ZoomLocation != SMIPK.ZoomLocation)
					{
						SMIPK.IsChangeZoom = true;
						SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Vision system is unable to locate current zoom position. Please reset the zoom position and perform calibration.");
						SMMain.SendStatusMsg("Recipe Zoom : " + SMIPK.ZoomLocation + " Motor Zoom : " + ZoomLocation);
					}
					else
					{
						SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Allocate zoom position complete.");
					}
				}
			}
			catch (Exception ex)
			{
				SMMain.SendDebugMsg(ex.ToString());
				ExceptionLog.Append(SMIPK.VisionCodeName + "Form", ex.ToString());
			}
		}

		/// <summary>
		/// Uses the ZoomLocation from the most recent status read. A position of 0 counts as no
		/// response, clears both connection flags and hides the motor button and lens group.
		/// </summary>
		private bool CheckZoomResponse()
		{
			Thread.Sleep(500); // Check again
			if (ZoomLocation == 0)
			{
				SMIPK.IsConnectZoomMotor = false;
				SMIPK.IsConnectMotor = false;
				SMMain.SendStatusMsg(SMIPK.VisionName + " : Zoom Motor No Response");
			}
			else
			{
				SMIPK.IsConnectZoomMotor = true;
				SMIPK.IsConnectMotor = true;
			}

			if (ZoomLocation == 0)
			{
				SwitchMotorBtn.Visible = LensGB.Visible = SMIPK.IsConnectMotor;
				return false;
			}
			else
				return true;
		}

		/// <summary>
		/// Same test for focus. Because it sets IsConnectMotor too, a zero focus position clears
		/// the flag even after the zoom check set it true.
		/// </summary>
		private bool CheckFocusResponse()
		{
			Thread.Sleep(500); // Check again
			if (FocusLocation == 0)
			{
				SMIPK.IsConnectFocusMotor = false;
				SMIPK.IsConnectMotor = false;
				SMMain.SendStatusMsg(SMIPK.VisionName + " : Focus Motor No Response");
			}
			else
			{
				SMIPK.IsConnectFocusMotor = true;
				SMIPK.IsConnectMotor = true;
			}

			if (FocusLocation == 0)
			{
				SwitchMotorBtn.Visible = LensGB.Visible = SMIPK.IsConnectMotor;
				return false;
			}
			else
				return true;
		}

		#endregion Method

		#region Form

		/// <summary>
		/// Only updates the label; moving the slider does not command the motor here.
		/// </summary>
		private void trbZoom_Scroll(object sender, EventArgs e)
		{
			ZoomLocationLbl.Text = trbZoom.Value.ToString();
		}

		private void trbFocus_Scroll(object sender, EventArgs e)
		{
			FocusLocationLbl.Text = trbFocus.Value.ToString();
		}

		/// <summary>
		/// Shares m_GeneralLoadingBar with ShowSplash, so either close method closes whichever bar
		/// was opened last.
		/// </summary>
		private void ShowMovingMotorSplash()
		{
			m_GeneralLoadingBar = new GeneralLoadingBar("Reload Zoom and Focus\n(In Pocket B)...");
			m_GeneralLoadingBar.StartLoading();
		}

		private void CloseMovingMotorSplash()
		{
			if (m_GeneralLoadingBar == null)
			{
				return;
			}
			m_GeneralLoadingBar.CloseLoading();
			m_GeneralLoadingBar.Dispose();
			m_GeneralLoadingBar = null;
		}

		#endregion Form

		#endregion In-Pocket B Motor, Zoom, Focus
	}
}
