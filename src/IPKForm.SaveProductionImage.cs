/*
 * Saves the images for one inspected die after its result is known. From the die result and a set
 * of SMMain and SMIPK settings it picks the target folders, a six-digit sequence number and
 * whether to write at once or queue the write. The numbers come from three counter arrays held in
 * fields and kept across calls: normal, retry and reinspect, each indexed by result category. One
 * customer code with new image naming on takes a scheme that keeps separate retry and manual
 * series, while every other setup takes the legacy scheme, which can reset counters per wafer and
 * cap saves per wafer. Pass images can be sampled through a skip counter, while fail images are
 * written directly. Each save publishes its name in SMIPK.ProductionImageFileName and raises
 * IsUpdateImageCounterRegistry, and the call then can log the die result and times itself.
 */
namespace IPK
{
	using System;
	using System.Collections.Concurrent;
	using System.Drawing;
	using System.Windows.Forms;

	using VisionCommon;
	using VisionCommon.Interface;

	public partial class IPKForm : System.Windows.Forms.Form, IVisionModule
	{
		/// <summary>
		/// Saves the images for the current die result into the folder for that result, names them
		/// from a per-result counter, records the resulting file name, and logs the save time. A
		/// pass is saved only when pass saving is on; a fail is saved only in production mode.
		/// </summary>
		public void SaveProductionImage()
		{
			// This is set before anything else, so it is true even when no image ends up being
			// written.
			isImageSave = true;
			// The yield counter moves only when save-all-images is off. With that setting on, this
			// method leaves yield alone.
			if (!SMMain.IsSaveAllImage)
			{
				// IncreaseYieldCounter runs before the try block below. If it throws, the
				// exception leaves this method uncaught, and no image, log record or timer entry
				// is produced for that call.
				IncreaseYieldCounter();
			}
			#region ImageSaving
			// All saving for this die sits in one try block. A failure in any Save or EnqueueImage
			// call ends the rest of the work for the die: the 2nd image, the file name update, the
			// registry flag, the inspection log record and the timer entry are all skipped.
			try
			{
				#region New Saving Method
                // The timer covers the whole save block. If an exception is thrown, the Stop call
                // below is skipped and no time is logged.
                m_hptTest.Start();
                // The new naming scheme applies only to this customer code with new naming turned
                // on. Every other case takes the legacy branch further down.
                if (SMMain.CustomerCode == "GARRITOR" && SMMain.IsNewImageNaming)
				{
					// A pass is saved here only when all three conditions hold: pass saving on,
					// production mode, and a PASS result. A pass that misses any of them saves
					// nothing, because the fail block below tests for a non-PASS result. This
					// scheme has no per-wafer reset and no first-in cap, so its counters carry
					// over from wafer to wafer and only wrap.
					if (SMIPK.r_IsSavePassImage && SMMain.IsProductionMode && SMIPK.CurrentDieResult == VisionCommon.VisionCategory.PASS)
					{
						// With neither random flag set, every pass that reaches this block is
						// saved. If IsSaveRandom or IsSaveRandomNUn is set, the sampled path in
						// the else branch decides for each pass whether it is saved.
						if (!SMIPK.IsSaveRandom && !SMIPK.IsSaveRandomNUn)
						{
							// Retry, manual-pass and normal dies each keep their own counter
							// array, so the three series never overwrite each other's numbers in
							// the same folder. Index 0 of each array is the pass series.
							if (SMIPK.m_IORetry)
							{
								// Pass counters wrap with >=, so numbers run from 1 to max-1. For
								// example, with a max of 1000 the names go 000001 to 000999, and
								// the next pass is 000001 again. Fail counters below wrap with >,
								// so they also reach the max itself.
								if(++m_RetryImageCounters[0] >= SMMain.r_MaxImageCount)
								{
									// The reset value is 1, not 0, so a wrapped series restarts at
									// 000001 and the wrap never gives the name 000000. After a
									// wrap, new images reuse the numbers of the previous cycle in
									// the same folder.
									m_RetryImageCounters[0] = 1;
								}

								// The number string is built from the counter after the increment
								// and wrap. That way the 1st image, the 2nd image and
								// ProductionImageFileName all carry the same six digits. Every
								// pass image passes IsSavePassBMP to the writer, never the fail
								// flag.
								if(SMMain.IsUseDirectSave)
								{
									// With direct save the write happens here on this call.
									// Otherwise the image is put on the ImageSave queue and
									// written later.
									m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Pass1stFolder(), m_RetryImageCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
								}
								else
								{
									ImageSave.EnqueueImage(m_VPIPK.bwMain, SMPath.IPK.Image.Pass1stFolder(), m_RetryImageCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
								}

								// The second image is saved only when a snap mode is set. It goes
								// under the same number, so the two images pair up by file name.
								if (SMIPK.m_SnapMode != SnapModeMarking.None)
								{
									// The 2nd image tests IsUseDirectSave again and makes the same
									// choice as the 1st image, so both images of one die take the
									// same path.
									if (SMMain.IsUseDirectSave)
									{
										// Same folder pair as the 1st image but the Pass2nd
										// folder, and the same number, so a 1st and a 2nd image of
										// one die sit in parallel folders under matching names.
										m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Pass2ndFolder(), m_RetryImageCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
									}
									else
									{
										ImageSave.EnqueueImage(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Pass2ndFolder(), m_RetryImageCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
									}
								}
								
								// The name is the number padded to six digits, a space-dash-space,
								// then the status, for example "000042 - " followed by the status.
								// Numbers above 999999 are not cut and give seven digits.
								SMIPK.ProductionImageFileName = m_RetryImageCounters[0].ToString().PadLeft(6, '0') + " - " + m_strStatus;
							}
							else if (SMIPK.IsManualPass)
							{
								// Manual-pass dies use index 0 of the reinspect array, with the
								// same >= wrap as the retry branch. m_IORetry is tested first, so
								// a die that is both a retry and a manual pass is numbered in the
								// retry series and never reaches this branch.
								if(++m_ReinspectImageCounters[0] >= SMMain.r_MaxImageCount)
								{
									m_ReinspectImageCounters[0] = 1;
								}

								if(SMMain.IsUseDirectSave)
								{
									// The reinspect counter number goes to the same Pass1st folder
									// as the retry and normal series. Only the counter used
									// differs between the three branches.
									m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Pass1stFolder(), m_ReinspectImageCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
								}
								else
								{
									ImageSave.EnqueueImage(m_VPIPK.bwMain, SMPath.IPK.Image.Pass1stFolder(), m_ReinspectImageCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
								}

								if (SMIPK.m_SnapMode != SnapModeMarking.None)
								{
									if (SMMain.IsUseDirectSave)
									{
										m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Pass2ndFolder(), m_ReinspectImageCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
									}
									else
									{
										ImageSave.EnqueueImage(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Pass2ndFolder(), m_ReinspectImageCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
									}
								}

								// ProductionImageFileName is overwritten by each saved pass and
								// each saved fail, so it holds only the most recent save made by
								// this method.
								SMIPK.ProductionImageFileName = m_ReinspectImageCounters[0].ToString().PadLeft(6, '0') + " - " + m_strStatus;
							}
							else
							{
								// Dies that are neither a retry nor a manual pass use the normal
								// pass counter. For example, with a max of 1000 and the counter at
								// 999, the increment gives 1000. That is >= the max, so the
								// counter becomes 1 and the file is named 000001.
								if(++m_ImageSaveCounters[0] >= SMMain.r_MaxImageCount)
								{
									m_ImageSaveCounters[0] = 1;
								}

								if(SMMain.IsUseDirectSave)
								{
									// The normal series writes to the same Pass1st folder as the
									// other two. The folders do not separate the series. Only the
									// counter values do.
									m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Pass1stFolder(), m_ImageSaveCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
								}
								else
								{
									ImageSave.EnqueueImage(m_VPIPK.bwMain, SMPath.IPK.Image.Pass1stFolder(), m_ImageSaveCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
								}

								if (SMIPK.m_SnapMode != SnapModeMarking.None)
								{
									if (SMMain.IsUseDirectSave)
									{
										m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Pass2ndFolder(), m_ImageSaveCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
									}
									else
									{
										ImageSave.EnqueueImage(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Pass2ndFolder(), m_ImageSaveCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
									}

								}

								// As in the other two branches, the name is built after both
								// saves, so it is set only when no Save or EnqueueImage call above
								// threw.
								SMIPK.ProductionImageFileName = m_ImageSaveCounters[0].ToString().PadLeft(6, '0') + " - " + m_strStatus;
							}
                            
							// This flag is raised after every branch that saved, so the counters
							// can be persisted.
							IsUpdateImageCounterRegistry = true;
						}
						else
						{
							// Sampled pass saving: when the skip counter reaches 0, one image is
							// saved and the counter is reloaded. With nSkipPassImage = 4, one pass
							// is saved and then four are skipped, so every fifth pass is kept.
							if (SMIPK.nLocalSkipCounter == 0) // force save pass images
							{
								// The skip counter is reloaded before the save happens. With
								// nSkipPassImage at 0 the counter is 0 again on the next pass, so
								// every sampled pass is saved. With 2, the pattern is save, skip,
								// skip, save.
								SMIPK.nLocalSkipCounter = SMIPK.nSkipPassImage;

								// The sampled path tests the cases in the same order as the
								// unsampled one: retry first, then manual pass, then the normal
								// series, each on index 0 of its own array.
								if (SMIPK.m_IORetry)
								{
									// In sampled mode the wrap test uses > and is turned off when
									// IsSaveRandomNUn is set. In that case the counter keeps
									// climbing past the max and never wraps.
									if(++m_RetryImageCounters[0] > SMMain.r_MaxImageCount && !SMIPK.IsSaveRandomNUn)
									{
										// Example without IsSaveRandomNUn and a max of 1000: the
										// counter can reach 1000 and name a file 001000. The next
										// sampled save increments it to 1001, which is > 1000, so
										// it resets to 1. That is one number more per cycle than
										// the >= wrap of the unsampled path allows.
										m_RetryImageCounters[0] = 1;
									}

									if(SMMain.IsUseDirectSave)
									{
										// Apart from the wrap test, the writes below match the
										// unsampled retry branch: same folders, same number for
										// both images, same BMP flag.
										m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Pass1stFolder(), m_RetryImageCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
									}
									else
									{
										ImageSave.EnqueueImage(m_VPIPK.bwMain, SMPath.IPK.Image.Pass1stFolder(), m_RetryImageCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
									}

									if (SMIPK.m_SnapMode != SnapModeMarking.None)
									{
										if (SMMain.IsUseDirectSave)
										{
											m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Pass2ndFolder(), m_RetryImageCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
										}
										else
										{
											ImageSave.EnqueueImage(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Pass2ndFolder(), m_RetryImageCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
										}

									}

									SMIPK.ProductionImageFileName = m_RetryImageCounters[0].ToString().PadLeft(6, '0') + " - " + m_strStatus;
								}
								else if (SMIPK.IsManualPass)
								{
									// The reinspect series follows the same rule. With
									// IsSaveRandomNUn set, the increment still happens but the
									// reset is skipped, so its numbers keep rising with each
									// sampled manual pass.
									if(++m_ReinspectImageCounters[0] > SMMain.r_MaxImageCount && !SMIPK.IsSaveRandomNUn)
									{
										m_ReinspectImageCounters[0] = 1;
									}

									if(SMMain.IsUseDirectSave)
									{
										m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Pass1stFolder(), m_ReinspectImageCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
									}
									else
									{
										ImageSave.EnqueueImage(m_VPIPK.bwMain, SMPath.IPK.Image.Pass1stFolder(), m_ReinspectImageCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
									}

									if (SMIPK.m_SnapMode != SnapModeMarking.None)
									{
										if (SMMain.IsUseDirectSave)
										{
											m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Pass2ndFolder(), m_ReinspectImageCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
										}
										else
										{
											ImageSave.EnqueueImage(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Pass2ndFolder(), m_ReinspectImageCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
										}
									}

									SMIPK.ProductionImageFileName = m_ReinspectImageCounters[0].ToString().PadLeft(6, '0') + " - " + m_strStatus;
								}
								else
								{
									// The normal series uses the same sampled wrap. A skipped pass
									// does not touch this counter, so the saved numbers run one
									// after another with no gaps for the skipped dies.
									if(++m_ImageSaveCounters[0] > SMMain.r_MaxImageCount && !SMIPK.IsSaveRandomNUn)
									{
										m_ImageSaveCounters[0] = 1;
									}

									if(SMMain.IsUseDirectSave)
									{
										m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Pass1stFolder(), m_ImageSaveCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
									}
									else
									{
										ImageSave.EnqueueImage(m_VPIPK.bwMain, SMPath.IPK.Image.Pass1stFolder(), m_ImageSaveCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
									}

									if (SMIPK.m_SnapMode != SnapModeMarking.None)
									{
										if (SMMain.IsUseDirectSave)
										{
											m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Pass2ndFolder(), m_ImageSaveCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
										}
										else
										{
											ImageSave.EnqueueImage(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Pass2ndFolder(), m_ImageSaveCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
										}

									}

									SMIPK.ProductionImageFileName = m_ImageSaveCounters[0].ToString().PadLeft(6, '0') + " - " + m_strStatus;
								}
								
								// The flag is raised only when the skip counter was 0 and the save
								// went through. The decrement branch below leaves the flag as it
								// was.
								IsUpdateImageCounterRegistry = true;
							}
							else
							{
								// A skipped pass saves nothing and does not raise the registry
								// flag.
								SMIPK.nLocalSkipCounter--;
							}
						}
					}

					// This check is separate from the pass block above. A fail is saved whether or
					// not pass saving is on, but only in production mode.
					if (SMIPK.CurrentDieResult != VisionCommon.VisionCategory.PASS)
					{
						// The production-mode test sits inside the result test. Outside production
						// mode no fail image is saved, no fail counter moves, and this block does
						// not raise the registry flag.
						if (SMMain.IsProductionMode)
						{
							// Each case chooses one counter index and one pair of 1st and 2nd
							// folders. It then picks the retry, reinspect or normal array by
							// testing m_IORetry first and IsManualFail second. Every fail counter
							// wraps with > against r_MaxFailImageCount, a limit kept apart from
							// the pass limit r_MaxImageCount.
							switch (SMIPK.CurrentDieResult)
							{
								// Fail images always use direct save and are never queued,
								// whatever IsUseDirectSave says.
								case VisionCategory.FAIL_EMPTY:
									{
										// Retry dies go to the retry series and manual-fail dies
										// to the reinspect series. All other dies use the normal
										// series, in the same result folder.
										if (SMIPK.m_IORetry)   // change for retry image
										{
											// Fail series example with r_MaxFailImageCount of 500:
											// the counter at 499 becomes 500 and names 000500. At
											// 500 it becomes 501, which is > 500, so it resets and
											// the file is named 000001.
											if(++m_RetryImageCounters[1] > SMMain.r_MaxFailImageCount)
											{
												m_RetryImageCounters[1] = 1;
											}

											// Fail images pass IsSaveFailBMP to the writer instead
											// of IsSavePassBMP, so the BMP choice for fails is set
											// apart from the one for passes.
											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Empty1stFolder(), m_RetryImageCounters[1].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											// As with passes, the 2nd image depends only on the
											// snap mode and reuses the number just computed.
											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Empty2ndFolder(), m_RetryImageCounters[1].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_RetryImageCounters[1].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										else if (SMIPK.IsManualFail)
										{
											// IsManualFail is tested only after m_IORetry. A retry
											// die that is also a manual fail is therefore counted
											// in the retry series, at index 1 of the retry array.
											if(++m_ReinspectImageCounters[1] > SMMain.r_MaxFailImageCount)
											{
												m_ReinspectImageCounters[1] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Empty1stFolder(), m_ReinspectImageCounters[1].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Empty2ndFolder(), m_ReinspectImageCounters[1].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_ReinspectImageCounters[1].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										else
										{
											// Any other empty fail uses index 1 of the normal
											// array. The legacy scheme uses the same array and
											// index for this result, so switching schemes carries
											// that count on.
											if(++m_ImageSaveCounters[1] > SMMain.r_MaxFailImageCount)
											{
												m_ImageSaveCounters[1] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Empty1stFolder(), m_ImageSaveCounters[1].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Empty2ndFolder(), m_ImageSaveCounters[1].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_ImageSaveCounters[1].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										
										// In every fail case the flag is raised after whichever of
										// the three branches ran, so each saved fail marks the
										// counters to be persisted.
										IsUpdateImageCounterRegistry = true;
									}
									break;

								// Counter index 2 is the score series.
								case VisionCategory.FAIL_SCORE:
									{
										// Score fails follow the same three-way split as empty
										// fails, on index 2 and the Score folders.
										if (SMIPK.m_IORetry)   // change for retry image
										{
											// With a fail max of 100 and the retry score counter
											// at 100, the next retry score fail increments to 101,
											// resets to 1, and is saved as 000001 in the Score1st
											// folder.
											if(++m_RetryImageCounters[2] > SMMain.r_MaxFailImageCount)
											{
												m_RetryImageCounters[2] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Score1stFolder(), m_RetryImageCounters[2].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Score2ndFolder(), m_RetryImageCounters[2].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_RetryImageCounters[2].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										else if (SMIPK.IsManualFail)
										{
											// The reinspect array at index 2 counts manual score
											// fails apart from the retry and normal counts at the
											// same index.
											if(++m_ReinspectImageCounters[2] > SMMain.r_MaxFailImageCount)
											{
												m_ReinspectImageCounters[2] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Score1stFolder(), m_ReinspectImageCounters[2].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Score2ndFolder(), m_ReinspectImageCounters[2].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_ReinspectImageCounters[2].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										else
										{
											// Normal score fails: the counter is advanced before
											// either Save, so if the first Save throws, the number
											// is used up without a file and without the registry
											// flag being raised.
											if(++m_ImageSaveCounters[2] > SMMain.r_MaxFailImageCount)
											{
												m_ImageSaveCounters[2] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Score1stFolder(), m_ImageSaveCounters[2].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Score2ndFolder(), m_ImageSaveCounters[2].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_ImageSaveCounters[2].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										
										IsUpdateImageCounterRegistry = true;
									}
									break;

								// Corner chip and red zone chip share counter index 5. Their
								// numbers interleave across the two folders, so neither folder has
								// a gap-free sequence.
								case VisionCategory.FAIL_CORNER_CHIP:
								case VisionCategory.FAIL_RED_ZONE_CHIP:
									{
										if (SMIPK.m_IORetry)   // change for retry image
										{
											// The shared index 5 counter is advanced once, before
											// the folder is chosen. A corner chip followed by a
											// red zone chip therefore gets numbers n and n+1 in
											// two different folders.
											if(++m_RetryImageCounters[5] > SMMain.r_MaxFailImageCount)
											{
												m_RetryImageCounters[5] = 1;
											}

											// The folder is chosen from the result here because
											// two results share this case body. Only
											// FAIL_RED_ZONE_CHIP can reach the else branch, and it
											// goes to the RedZoneChip folders.
											if (SMIPK.CurrentDieResult == VisionCategory.FAIL_CORNER_CHIP)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.CornerChip1stFolder(), m_RetryImageCounters[5].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

												if (SMIPK.m_SnapMode != SnapModeMarking.None)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.CornerChip2ndFolder(), m_RetryImageCounters[5].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												}
											}
											else
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.RedZoneChip1stFolder(), m_RetryImageCounters[5].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

												if (SMIPK.m_SnapMode != SnapModeMarking.None)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.RedZoneChip2ndFolder(), m_RetryImageCounters[5].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												}
											}

											// The file name is set after either folder choice,
											// from the shared counter, so the number alone does
											// not show which of the two folders holds the image.
											SMIPK.ProductionImageFileName = m_RetryImageCounters[5].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										else if (SMIPK.IsManualFail)
										{
											if(++m_ReinspectImageCounters[5] > SMMain.r_MaxFailImageCount)
											{
												m_ReinspectImageCounters[5] = 1;
											}

											// The reinspect branch repeats the same folder split
											// on its own index 5 counter.
											if (SMIPK.CurrentDieResult == VisionCategory.FAIL_CORNER_CHIP)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.CornerChip1stFolder(), m_ReinspectImageCounters[5].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

												if (SMIPK.m_SnapMode != SnapModeMarking.None)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.CornerChip2ndFolder(), m_ReinspectImageCounters[5].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												}
											}
											else
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.RedZoneChip1stFolder(), m_ReinspectImageCounters[5].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

												if (SMIPK.m_SnapMode != SnapModeMarking.None)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.RedZoneChip2ndFolder(), m_ReinspectImageCounters[5].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												}
											}

											SMIPK.ProductionImageFileName = m_ReinspectImageCounters[5].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										else
										{
											if(++m_ImageSaveCounters[5] > SMMain.r_MaxFailImageCount)
											{
												m_ImageSaveCounters[5] = 1;
											}

											// The normal branch splits the same way. Each of the
											// three arrays keeps its own shared corner and red
											// zone count.
											if (SMIPK.CurrentDieResult == VisionCategory.FAIL_CORNER_CHIP)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.CornerChip1stFolder(), m_ImageSaveCounters[5].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

												if (SMIPK.m_SnapMode != SnapModeMarking.None)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.CornerChip2ndFolder(), m_ImageSaveCounters[5].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												}
											}
											else
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.RedZoneChip1stFolder(), m_ImageSaveCounters[5].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

												if (SMIPK.m_SnapMode != SnapModeMarking.None)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.RedZoneChip2ndFolder(), m_ImageSaveCounters[5].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												}
											}

											SMIPK.ProductionImageFileName = m_ImageSaveCounters[5].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										
										IsUpdateImageCounterRegistry = true;
									}
									break;

								// Counter index 4 is the yellow zone chip series.
								case VisionCategory.FAIL_YELLOW_ZONE_CHIP:
									{
										if (SMIPK.m_IORetry)   // change for retry image
										{
											// Yellow zone chip has its own index 4 and is not
											// shared with corner or red zone chip, so it always
											// writes to the YellowZoneChip folders.
											if(++m_RetryImageCounters[4] > SMMain.r_MaxFailImageCount)
											{
												m_RetryImageCounters[4] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.YellowZoneChip1stFolder(), m_RetryImageCounters[4].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.YellowZoneChip2ndFolder(), m_RetryImageCounters[4].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_RetryImageCounters[4].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										else if (SMIPK.IsManualFail)
										{
											// Manual yellow zone fails advance index 4 of the
											// reinspect array. The wrap limit is the same fail max
											// as for every other fail series.
											if(++m_ReinspectImageCounters[4] > SMMain.r_MaxFailImageCount)
											{
												m_ReinspectImageCounters[4] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.YellowZoneChip1stFolder(), m_ReinspectImageCounters[4].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.YellowZoneChip2ndFolder(), m_ReinspectImageCounters[4].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_ReinspectImageCounters[4].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										else
										{
											// Normal yellow zone fails: index 4 of the normal
											// array, which the legacy scheme also uses for this
											// result.
											if(++m_ImageSaveCounters[4] > SMMain.r_MaxFailImageCount)
											{
												m_ImageSaveCounters[4] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.YellowZoneChip1stFolder(), m_ImageSaveCounters[4].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.YellowZoneChip2ndFolder(), m_ImageSaveCounters[4].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_ImageSaveCounters[4].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										
										IsUpdateImageCounterRegistry = true;
									}
									break;

								// Counter index 6 is the contamination series.
								case VisionCategory.FAIL_CONTAMINATION:
									{
										if (SMIPK.m_IORetry)   // change for retry image
										{
											// Contamination uses index 6 in each array and the
											// Contam folders, with the same wrap and the same
											// retry-then-manual split.
											if(++m_RetryImageCounters[6] > SMMain.r_MaxFailImageCount)
											{
												m_RetryImageCounters[6] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Contam1stFolder(), m_RetryImageCounters[6].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Contam2ndFolder(), m_RetryImageCounters[6].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_RetryImageCounters[6].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										else if (SMIPK.IsManualFail)
										{
											// The manual contamination count sits at index 6 of
											// the reinspect array, apart from the other two
											// series.
											if(++m_ReinspectImageCounters[6] > SMMain.r_MaxFailImageCount)
											{
												m_ReinspectImageCounters[6] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Contam1stFolder(), m_ReinspectImageCounters[6].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Contam2ndFolder(), m_ReinspectImageCounters[6].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_ReinspectImageCounters[6].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										else
										{
											// For example, with a fail max of 200 the normal
											// contamination images run 000001 to 000200 and then
											// start again at 000001.
											if(++m_ImageSaveCounters[6] > SMMain.r_MaxFailImageCount)
											{
												m_ImageSaveCounters[6] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Contam1stFolder(), m_ImageSaveCounters[6].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Contam2ndFolder(), m_ImageSaveCounters[6].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_ImageSaveCounters[6].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										
										IsUpdateImageCounterRegistry = true;
									}
									break;

								// Chip-out results are saved to the Crack folders under counter
								// index 7.
								case VisionCategory.FAIL_CHIP_OUT:
									{
										if (SMIPK.m_IORetry)   // change for retry image
										{
											// Chip-out retry fails advance index 7 of the retry
											// array. The folder names differ from the result name,
											// so a search for these images has to look in the
											// Crack folders.
											if(++m_RetryImageCounters[7] > SMMain.r_MaxFailImageCount)
											{
												m_RetryImageCounters[7] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Crack1stFolder(), m_RetryImageCounters[7].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Crack2ndFolder(), m_RetryImageCounters[7].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_RetryImageCounters[7].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										else if (SMIPK.IsManualFail)
										{
											// Manual chip-out fails use index 7 of the reinspect
											// array.
											if(++m_ReinspectImageCounters[7] > SMMain.r_MaxFailImageCount)
											{
												m_ReinspectImageCounters[7] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Crack1stFolder(), m_ReinspectImageCounters[7].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Crack2ndFolder(), m_ReinspectImageCounters[7].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_ReinspectImageCounters[7].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										else
										{
											// Normal chip-out fails use index 7 of the normal
											// array, shared with the legacy scheme's chip-out
											// count.
											if(++m_ImageSaveCounters[7] > SMMain.r_MaxFailImageCount)
											{
												m_ImageSaveCounters[7] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Crack1stFolder(), m_ImageSaveCounters[7].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Crack2ndFolder(), m_ImageSaveCounters[7].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_ImageSaveCounters[7].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										
										IsUpdateImageCounterRegistry = true;
									}
									break;

								// Epoxy results are saved to the Adhesive folders under counter
								// index 8.
								case VisionCategory.FAIL_EPOXY_INSP:
									{
										if (SMIPK.m_IORetry)
										{
											// Epoxy retry fails advance index 8 and are written to
											// the Adhesive folders.
											if(++m_RetryImageCounters[8] > SMMain.r_MaxFailImageCount)
											{
												m_RetryImageCounters[8] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Adhesive1stFolder(), m_RetryImageCounters[8].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Adhesive2ndFolder(), m_RetryImageCounters[8].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_RetryImageCounters[8].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										else if (SMIPK.IsManualFail)
										{
											// Manual epoxy fails use index 8 of the reinspect
											// array.
											if(++m_ReinspectImageCounters[8] > SMMain.r_MaxFailImageCount)
											{
												m_ReinspectImageCounters[8] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Adhesive1stFolder(), m_ReinspectImageCounters[8].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Adhesive2ndFolder(), m_ReinspectImageCounters[8].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_ReinspectImageCounters[8].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										else
										{
											// Normal epoxy fails use index 8 of the normal array,
											// with the same > wrap against the fail max.
											if(++m_ImageSaveCounters[8] > SMMain.r_MaxFailImageCount)
											{
												m_ImageSaveCounters[8] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Adhesive1stFolder(), m_ImageSaveCounters[8].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Adhesive2ndFolder(), m_ImageSaveCounters[8].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_ImageSaveCounters[8].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										
										IsUpdateImageCounterRegistry = true;
									}
									break;

								// Counter index 9 is the edge inspection series.
								case VisionCategory.FAIL_EDGE_INSP:
									{
										if (SMIPK.m_IORetry)
										{
											// Edge inspection fails use index 9 and the EdgeFail
											// folders in each of the three branches.
											if(++m_RetryImageCounters[9] > SMMain.r_MaxFailImageCount)
											{
												m_RetryImageCounters[9] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.EdgeFail1stFolder(), m_RetryImageCounters[9].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.EdgeFail2ndFolder(), m_RetryImageCounters[9].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_RetryImageCounters[9].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										else if (SMIPK.IsManualFail)
										{
											// Manual edge fails count apart from retry and normal
											// edge fails.
											if(++m_ReinspectImageCounters[9] > SMMain.r_MaxFailImageCount)
											{
												m_ReinspectImageCounters[9] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.EdgeFail1stFolder(), m_ReinspectImageCounters[9].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.EdgeFail2ndFolder(), m_ReinspectImageCounters[9].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_ReinspectImageCounters[9].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										else
										{
											// Normal edge fails: the counter is advanced and then
											// both images are written under the same number.
											if(++m_ImageSaveCounters[9] > SMMain.r_MaxFailImageCount)
											{
												m_ImageSaveCounters[9] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.EdgeFail1stFolder(), m_ImageSaveCounters[9].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.EdgeFail2ndFolder(), m_ImageSaveCounters[9].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_ImageSaveCounters[9].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										
										IsUpdateImageCounterRegistry = true;
									}
									break;

								// Counter index 10 is the die size series.
								case VisionCategory.FAIL_DIE_SIZE:
									{
										if (SMIPK.m_IORetry)
										{
											// Die size fails use index 10 and the DieSize folders.
											if(++m_RetryImageCounters[10] > SMMain.r_MaxFailImageCount)
											{
												m_RetryImageCounters[10] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.DieSize1stFolder(), m_RetryImageCounters[10].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.DieSize2ndFolder(), m_RetryImageCounters[10].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_RetryImageCounters[10].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										else if (SMIPK.IsManualFail)
										{
											// Manual die size fails use index 10 of the reinspect
											// array.
											if(++m_ReinspectImageCounters[10] > SMMain.r_MaxFailImageCount)
											{
												m_ReinspectImageCounters[10] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.DieSize1stFolder(), m_ReinspectImageCounters[10].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.DieSize2ndFolder(), m_ReinspectImageCounters[10].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_ReinspectImageCounters[10].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										else
										{
											// Normal die size fails use index 10 of the normal
											// array.
											if(++m_ImageSaveCounters[10] > SMMain.r_MaxFailImageCount)
											{
												m_ImageSaveCounters[10] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.DieSize1stFolder(), m_ImageSaveCounters[10].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.DieSize2ndFolder(), m_ImageSaveCounters[10].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_ImageSaveCounters[10].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										
										IsUpdateImageCounterRegistry = true;
									}
									break;

								// Counter index 11 is the sub ROI series.
								case VisionCategory.FAIL_SUB_ROI:
									{
										if (SMIPK.m_IORetry)
										{
											// Sub ROI fails use index 11 and the SubROI folders.
											if(++m_RetryImageCounters[11] > SMMain.r_MaxFailImageCount)
											{
												m_RetryImageCounters[11] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.SubROI1stFolder(), m_RetryImageCounters[11].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.SubROI2ndFolder(), m_RetryImageCounters[11].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_RetryImageCounters[11].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										else if (SMIPK.IsManualFail)
										{
											// Manual sub ROI fails use index 11 of the reinspect
											// array.
											if(++m_ReinspectImageCounters[11] > SMMain.r_MaxFailImageCount)
											{
												m_ReinspectImageCounters[11] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.SubROI1stFolder(), m_ReinspectImageCounters[11].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.SubROI2ndFolder(), m_ReinspectImageCounters[11].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_ReinspectImageCounters[11].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										else
										{
											// Normal sub ROI fails use index 11 of the normal
											// array.
											if(++m_ImageSaveCounters[11] > SMMain.r_MaxFailImageCount)
											{
												m_ImageSaveCounters[11] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.SubROI1stFolder(), m_ImageSaveCounters[11].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.SubROI2ndFolder(), m_ImageSaveCounters[11].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_ImageSaveCounters[11].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										
										IsUpdateImageCounterRegistry = true;
									}
									break;

								// Counter index 12 is the marking centre series.
								case VisionCategory.FAIL_MARKING_CENTRE:
									{
										if (SMIPK.m_IORetry)
										{
											// Marking centre fails use index 12 and the Marking
											// folders.
											if(++m_RetryImageCounters[12] > SMMain.r_MaxFailImageCount)
											{
												m_RetryImageCounters[12] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Marking1stFolder(), m_RetryImageCounters[12].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Marking2ndFolder(), m_RetryImageCounters[12].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_RetryImageCounters[12].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										else if (SMIPK.IsManualFail)
										{
											// Manual marking centre fails use index 12 of the
											// reinspect array.
											if(++m_ReinspectImageCounters[12] > SMMain.r_MaxFailImageCount)
											{
												m_ReinspectImageCounters[12] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Marking1stFolder(), m_ReinspectImageCounters[12].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Marking2ndFolder(), m_ReinspectImageCounters[12].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_ReinspectImageCounters[12].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										else
										{
											// Normal marking centre fails use index 12 of the
											// normal array.
											if(++m_ImageSaveCounters[12] > SMMain.r_MaxFailImageCount)
											{
												m_ImageSaveCounters[12] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Marking1stFolder(), m_ImageSaveCounters[12].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Marking2ndFolder(), m_ImageSaveCounters[12].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_ImageSaveCounters[12].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}

										IsUpdateImageCounterRegistry = true;
									}
									break;

								// Counter index 13 is the orientation series.
								case VisionCategory.FAIL_ORIENTATION_CHECK:
									{
										if (SMIPK.m_IORetry)
										{
											// Orientation fails use index 13 and the Orientation
											// folders.
											if(++m_RetryImageCounters[13] > SMMain.r_MaxFailImageCount)
											{
												m_RetryImageCounters[13] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Orientation1stFolder(), m_RetryImageCounters[13].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Orientation2ndFolder(), m_RetryImageCounters[13].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_RetryImageCounters[13].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										else if (SMIPK.IsManualFail)
										{
											// Manual orientation fails use index 13 of the
											// reinspect array.
											if(++m_ReinspectImageCounters[13] > SMMain.r_MaxFailImageCount)
											{
												m_ReinspectImageCounters[13] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Orientation1stFolder(), m_ReinspectImageCounters[13].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Orientation2ndFolder(), m_ReinspectImageCounters[13].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_ReinspectImageCounters[13].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										else
										{
											// Normal orientation fails use index 13 of the normal
											// array.
											if(++m_ImageSaveCounters[13] > SMMain.r_MaxFailImageCount)
											{
												m_ImageSaveCounters[13] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Orientation1stFolder(), m_ImageSaveCounters[13].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Orientation2ndFolder(), m_ImageSaveCounters[13].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_ImageSaveCounters[13].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										
										IsUpdateImageCounterRegistry = true;
									}
									break;

								// Counter index 14 is the extra mark series.
								case VisionCategory.FAIL_EXTRA_MARK:
									{
										if (SMIPK.m_IORetry)
										{
											// Extra mark fails use index 14 and the ExtraMark
											// folders.
											if(++m_RetryImageCounters[14] > SMMain.r_MaxFailImageCount)
											{
												m_RetryImageCounters[14] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.ExtraMark1stFolder(), m_RetryImageCounters[14].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.ExtraMark2ndFolder(), m_RetryImageCounters[14].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_RetryImageCounters[14].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										else if (SMIPK.IsManualFail)
										{
											// Manual extra mark fails use index 14 of the
											// reinspect array.
											if(++m_ReinspectImageCounters[14] > SMMain.r_MaxFailImageCount)
											{
												m_ReinspectImageCounters[14] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.ExtraMark1stFolder(), m_ReinspectImageCounters[14].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.ExtraMark2ndFolder(), m_ReinspectImageCounters[14].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_ReinspectImageCounters[14].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										else
										{
											// Normal extra mark fails use index 14 of the normal
											// array.
											if(++m_ImageSaveCounters[14] > SMMain.r_MaxFailImageCount)
											{
												m_ImageSaveCounters[14] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.ExtraMark1stFolder(), m_ImageSaveCounters[14].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.ExtraMark2ndFolder(), m_ImageSaveCounters[14].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_ImageSaveCounters[14].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}

										IsUpdateImageCounterRegistry = true;
									}
									break;

								// Counter index 15 is the no mark series.
								case VisionCategory.FAIL_NO_MARK:
									{
										if (SMIPK.m_IORetry)
										{
											// No mark fails use index 15, the highest index
											// touched in any of the three arrays, and the NoMark
											// folders.
											if(++m_RetryImageCounters[15] > SMMain.r_MaxFailImageCount)
											{
												m_RetryImageCounters[15] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.NoMark1stFolder(), m_RetryImageCounters[15].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.NoMark2ndFolder(), m_RetryImageCounters[15].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_RetryImageCounters[15].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										else if (SMIPK.IsManualFail)
										{
											// Manual no mark fails use index 15 of the reinspect
											// array.
											if(++m_ReinspectImageCounters[15] > SMMain.r_MaxFailImageCount)
											{
												m_ReinspectImageCounters[15] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.NoMark1stFolder(), m_ReinspectImageCounters[15].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.NoMark2ndFolder(), m_ReinspectImageCounters[15].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_ReinspectImageCounters[15].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										else
										{
											// Normal no mark fails use index 15 of the normal
											// array, the last slot cleared by the legacy wafer
											// reset loop.
											if(++m_ImageSaveCounters[15] > SMMain.r_MaxFailImageCount)
											{
												m_ImageSaveCounters[15] = 1;
											}

											m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.NoMark1stFolder(), m_ImageSaveCounters[15].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.NoMark2ndFolder(), m_ImageSaveCounters[15].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
											}

											SMIPK.ProductionImageFileName = m_ImageSaveCounters[15].ToString().PadLeft(6, '0') + " - " + m_strStatus;
										}
										
										IsUpdateImageCounterRegistry = true;
									}
									break;

								// An unlisted result only raises a status message. Nothing is
								// saved, no counter moves, and the registry flag is not raised.
								default:
									// ProductionImageFileName is left unchanged here, so after an
									// unlisted result it still names the last die that was saved.
									SMMain.SendStatusMsg("Unknown Result =" + SMIPK.CurrentDieResult.ToString());
									break;
							}
						}
					}
				}
				#endregion
				#region Legacy Image Saving
				else
				{
							#region Reset Counters for New Wafer
							// The loop variable is declared here, ahead of the reset check, and
							// the reset loop below is its only user.
							int iCounter;
							// In first-in mode for this customer, all 16 normal counters go back
							// to 0 when the wafer ID changes, so the first save on the new wafer
							// is numbered 1. The stored wafer ID is refreshed on every call.
							if (SMMain.CustomerCode == "ALTALIX" && SMMain.IsSaveFirstInImage)
							{
								// The wafer IDs are compared as strings with ==, which in C#
								// compares their contents with case counted. Any change of ID,
								// including the first call if the stored ID differs, clears the
								// counters.
								if (m_strCurrentWaferID != SMMain.r_WaferID)
								{
									// The loop bound of 16 has to match the size of
									// m_ImageSaveCounters.
									for (iCounter = 0; iCounter < 16; iCounter++)
									{
										// Only the normal array is cleared. The retry and
										// reinspect arrays keep their values, and the legacy
										// scheme does not read them. The reset itself does not
										// raise the registry flag, so the zeros are persisted only
										// after the next save raises it.
										m_ImageSaveCounters[iCounter] = 0;
									}
								}
								// Outside first-in mode this field is not updated. If first-in
								// mode is turned on later, the first comparison is made against
								// whatever ID the field last held.
								m_strCurrentWaferID = SMMain.r_WaferID;
							}
							#endregion

							#region Save Pass Image
							// Same three conditions as the pass block of the new scheme. A pass
							// that fails any of them saves nothing in this branch.
							if (SMIPK.r_IsSavePassImage && SMMain.IsProductionMode && SMIPK.CurrentDieResult == VisionCommon.VisionCategory.PASS)
							{
									if (!SMIPK.IsSaveRandom && !SMIPK.IsSaveRandomNUn)
									{
										#region Save Pass Image without Randomization
										// First-in mode uses the same customer code and flag as
										// the wafer reset above, so the cap below counts from the
										// last wafer change.
										if (SMMain.CustomerCode == "ALTALIX" && SMMain.IsSaveFirstInImage)
										{
											// In first-in mode the counter never wraps. Only the
											// first max images of each wafer are saved. For
											// example, with a max of 50, passes 1 to 50 are saved,
											// and from 51 on the counter still climbs but nothing
											// is written until the wafer changes.
											if (++m_ImageSaveCounters[0] <= SMMain.r_MaxImageCount)
											{
												// Inside the cap the write path follows
												// IsUseDirectSave, as in the new scheme.
												if (SMMain.IsUseDirectSave)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Pass1stFolder(), m_ImageSaveCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
												}
												else
												{
													ImageSave.EnqueueImage(m_VPIPK.bwMain, SMPath.IPK.Image.Pass1stFolder(), m_ImageSaveCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
												}

												if (SMIPK.m_SnapMode != SnapModeMarking.None)
												{
													if (SMMain.IsUseDirectSave)
													{
														m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Pass2ndFolder(), m_ImageSaveCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
													}
													else
													{
														ImageSave.EnqueueImage(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Pass2ndFolder(), m_ImageSaveCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
													}

												}

												// The file name and the registry flag are set only
												// inside the capped block. Once the cap is passed,
												// ProductionImageFileName still holds the last saved
												// name and the flag is left as it was.
												SMIPK.ProductionImageFileName = m_ImageSaveCounters[0].ToString().PadLeft(6, '0') + " - " + m_strStatus;
												IsUpdateImageCounterRegistry = true;
											}
										}
										else
										{
											// Outside first-in mode, the normal pass counter wraps
											// with >= in the same way as the new scheme.
											if (++m_ImageSaveCounters[0] >= SMMain.r_MaxImageCount)
											{
												// Example with a max of 1000: names go 000001 to
												// 000999, then back to 000001. This rolling series
												// is not reset per wafer, because the reset above
												// runs only in first-in mode.
												m_ImageSaveCounters[0] = 1;
											}
											if (SMMain.IsUseDirectSave)
											{
												m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Pass1stFolder(), m_ImageSaveCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
											}
											else
											{
												ImageSave.EnqueueImage(m_VPIPK.bwMain, SMPath.IPK.Image.Pass1stFolder(), m_ImageSaveCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
											}

											if (SMIPK.m_SnapMode != SnapModeMarking.None)
											{
												if (SMMain.IsUseDirectSave)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Pass2ndFolder(), m_ImageSaveCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
												}
												else
												{
													ImageSave.EnqueueImage(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Pass2ndFolder(), m_ImageSaveCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
												}

											}

											// In the rolling path the name and flag are set on
											// each pass, since every pass here is saved.
											SMIPK.ProductionImageFileName = m_ImageSaveCounters[0].ToString().PadLeft(6, '0') + " - " + m_strStatus;
											IsUpdateImageCounterRegistry = true;
										}
										#endregion
									}
									else
									{
										// The same skip sampling applies as in the new scheme. It
										// is reloaded from nSkipPassImage on each saved pass.
										if (SMIPK.nLocalSkipCounter == 0) // force save pass images
										{
											// The skip counter is reloaded exactly as in the new
											// scheme, before either the first-in or the rolling
											// save runs.
											SMIPK.nLocalSkipCounter = SMIPK.nSkipPassImage;
											#region Save Pass Image with Randomization
											// First-in sampling splits on IsSaveRandomNUn into two
											// blocks that cannot both run: the first is capped per
											// wafer, the second is not.
											if (SMMain.CustomerCode == "ALTALIX" && SMMain.IsSaveFirstInImage)
											{
												// Without IsSaveRandomNUn, sampled first-in saving
												// is capped at max per wafer, as in the unsampled
												// path.
												if (!SMIPK.IsSaveRandomNUn)
												{
													// Example with a max of 50 and nSkipPassImage of 1:
													// every second pass is sampled, and samples numbered
													// 1 to 50 are saved. Later samples still advance the
													// counter but write nothing until the wafer changes.
													if (++m_ImageSaveCounters[0] <= SMMain.r_MaxImageCount)
													{
														if (SMMain.IsUseDirectSave)
														{
															m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Pass1stFolder(), m_ImageSaveCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
														}
														else
														{
															ImageSave.EnqueueImage(m_VPIPK.bwMain, SMPath.IPK.Image.Pass1stFolder(), m_ImageSaveCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
														}

														if (SMIPK.m_SnapMode != SnapModeMarking.None)
														{
															if (SMMain.IsUseDirectSave)
															{
																m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Pass2ndFolder(), m_ImageSaveCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
															}
															else
															{
																ImageSave.EnqueueImage(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Pass2ndFolder(), m_ImageSaveCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
															}

														}

														SMIPK.ProductionImageFileName = m_ImageSaveCounters[0].ToString().PadLeft(6, '0') + " - " + m_strStatus;
														IsUpdateImageCounterRegistry = true;
													}
												} 
												// With IsSaveRandomNUn set, this block increments
												// the counter without a cap, so every such save
												// carries its own number.
												if(SMIPK.IsSaveRandomNUn)
												{
													// Here the counter is incremented with no cap and no
													// wrap. The numbers start again at 1 after a wafer
													// change, and otherwise keep rising for the whole
													// wafer.
													++m_ImageSaveCounters[0];
													if (SMMain.IsUseDirectSave)
													{
														m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Pass1stFolder(), m_ImageSaveCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
													}
													else
													{
														ImageSave.EnqueueImage(m_VPIPK.bwMain, SMPath.IPK.Image.Pass1stFolder(), m_ImageSaveCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
													}

													if (SMIPK.m_SnapMode != SnapModeMarking.None)
													{
														if (SMMain.IsUseDirectSave)
														{
															m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Pass2ndFolder(), m_ImageSaveCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
														}
														else
														{
															ImageSave.EnqueueImage(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Pass2ndFolder(), m_ImageSaveCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
														}

													}

													// Every sample in this block is saved, so the name
													// and the flag are set on each one.
													SMIPK.ProductionImageFileName = m_ImageSaveCounters[0].ToString().PadLeft(6, '0') + " - " + m_strStatus;
													IsUpdateImageCounterRegistry = true;
												}
											}
											else
											{
												// Outside first-in mode, the counter does not wrap
												// while IsSaveRandomNUn is set.
												if (++m_ImageSaveCounters[0] > SMMain.r_MaxImageCount && !SMIPK.IsSaveRandomNUn)
												{
													// Example with IsSaveRandom only and a max of 1000:
													// saved numbers run 000001 to 001000 and then
													// restart at 000001. That is one number more per
													// cycle than the >= wrap of the unsampled rolling
													// path allows.
													m_ImageSaveCounters[0] = 1;
												}
												if (SMMain.IsUseDirectSave)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Pass1stFolder(), m_ImageSaveCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
												}
												else
												{
													ImageSave.EnqueueImage(m_VPIPK.bwMain, SMPath.IPK.Image.Pass1stFolder(), m_ImageSaveCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
												}

												if (SMIPK.m_SnapMode != SnapModeMarking.None)
												{
													if (SMMain.IsUseDirectSave)
													{
														m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Pass2ndFolder(), m_ImageSaveCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
													}
													else
													{
														ImageSave.EnqueueImage(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Pass2ndFolder(), m_ImageSaveCounters[0].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSavePassBMP);
													}

												}

												SMIPK.ProductionImageFileName = m_ImageSaveCounters[0].ToString().PadLeft(6, '0') + " - " + m_strStatus;
												IsUpdateImageCounterRegistry = true;
											}
											#endregion
										}
										else
										{
											// A skipped pass only decrements the skip counter. The
											// pass counter does not move, so sampled numbers
											// follow one after another.
											SMIPK.nLocalSkipCounter--;
										}
									}
							}
							#endregion

							#region Save Fail Images
							// The legacy fail path keeps only the normal counters. It has no
							// separate retry or manual series.
							if (SMIPK.CurrentDieResult != VisionCommon.VisionCategory.PASS && SMMain.IsProductionMode)
							{
								// Legacy fail cases map each result to the same folders and
								// counter indices as the new scheme but use only the normal array.
								// Each case has a first-in branch with a per-wafer cap and a
								// rolling branch that wraps.
								switch (SMIPK.CurrentDieResult)
								{

										#region FAIL_EMPTY
										case VisionCategory.FAIL_EMPTY:
										{
											// In first-in mode the counter climbs without
											// wrapping, and saving stops once it passes the fail
											// max, until the next wafer resets it.
											if (SMMain.CustomerCode == "ALTALIX" && SMMain.IsSaveFirstInImage)
											{
												// Example with r_MaxFailImageCount of 20 after a
												// wafer change: empty fails 1 to 20 are saved. The
												// 21st and later still advance the counter but write
												// nothing until the next wafer.
												if (++m_ImageSaveCounters[1] <= SMMain.r_MaxFailImageCount)
												{
													// Fail images in the legacy scheme are written
													// directly too, with IsSaveFailBMP passed to the
													// writer.
													m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Empty1stFolder(), m_ImageSaveCounters[1].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
													if (SMIPK.m_SnapMode != SnapModeMarking.None)
													{
														m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Empty2ndFolder(), m_ImageSaveCounters[1].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
													}
													SMIPK.ProductionImageFileName = m_ImageSaveCounters[1].ToString().PadLeft(6, '0') + " - " + m_strStatus;
													// Past the cap the flag is not raised, even though
													// the counter has moved.
													IsUpdateImageCounterRegistry = true;
												}
											}
											else
											{
												// Rolling mode: the counter runs from 1 to the fail
												// max, then returns to 1.
												if (++m_ImageSaveCounters[1] > SMMain.r_MaxFailImageCount)
												{
													// For example, with a fail max of 20 the numbers run
													// 000001 to 000020, then restart at 000001.
													m_ImageSaveCounters[1] = 1;
												}
												m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Empty1stFolder(), m_ImageSaveCounters[1].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												// For this customer, with MISC saving on, a
												// screenshot is also stored in the MISC folder under
												// the same number. This happens only in the rolling
												// branch and never in first-in mode.
												if (SMMain.CustomerCode == "DALTAVIK" && SMMain.IsSaveMISC)
												{
													// The screenshot is written after the 1st image and
													// before the 2nd, under this result's own counter.
													// MISC file names from different result types can
													// therefore share a number.
													m_DirectSaveImage.Save(ImageScreenShot, SMPath.IPK.Image.MISC_ScreenShotFolder(), m_ImageSaveCounters[1].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												}
												if (SMIPK.m_SnapMode != SnapModeMarking.None)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Empty2ndFolder(), m_ImageSaveCounters[1].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												}
												// The name is set after the screenshot and the 2nd
												// image, so a failure in either one leaves the
												// previous name in place.
												SMIPK.ProductionImageFileName = m_ImageSaveCounters[1].ToString().PadLeft(6, '0') + " - " + m_strStatus;
												IsUpdateImageCounterRegistry = true;
											}
										}
										break;
										#endregion

										#region FAIL_SCORE
										case VisionCategory.FAIL_SCORE:
										{
											if (SMMain.CustomerCode == "ALTALIX" && SMMain.IsSaveFirstInImage)
											{
												// Score fails in first-in mode: index 2, capped at
												// the fail max for each wafer.
												if (++m_ImageSaveCounters[2] <= SMMain.r_MaxFailImageCount)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Score1stFolder(), m_ImageSaveCounters[2].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
													if (SMIPK.m_SnapMode != SnapModeMarking.None)
													{
														m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Score2ndFolder(), m_ImageSaveCounters[2].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
													}
													SMIPK.ProductionImageFileName = m_ImageSaveCounters[2].ToString().PadLeft(6, '0') + " - " + m_strStatus;
													IsUpdateImageCounterRegistry = true;
												}
											}
											else
											{
												// Score fails in rolling mode wrap at the fail max,
												// as for empty fails.
												if (++m_ImageSaveCounters[2] > SMMain.r_MaxFailImageCount)
												{
													m_ImageSaveCounters[2] = 1;
												}
												m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Score1stFolder(), m_ImageSaveCounters[2].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												// Same screenshot rule as for empty fails: rolling
												// branch only, numbered by index 2.
												if (SMMain.CustomerCode == "DALTAVIK" && SMMain.IsSaveMISC)
												{
													m_DirectSaveImage.Save(ImageScreenShot, SMPath.IPK.Image.MISC_ScreenShotFolder(), m_ImageSaveCounters[2].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												}
												if (SMIPK.m_SnapMode != SnapModeMarking.None)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Score2ndFolder(), m_ImageSaveCounters[2].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												}
												SMIPK.ProductionImageFileName = m_ImageSaveCounters[2].ToString().PadLeft(6, '0') + " - " + m_strStatus;
												IsUpdateImageCounterRegistry = true;
											}
											
										}
										break;
										#endregion

										#region FAIL_CORNER_CHIP && FAIL_RED_ZONE_CHIP
										// As in the new scheme, corner chip and red zone chip
										// share counter index 5.
										case VisionCategory.FAIL_CORNER_CHIP:
										case VisionCategory.FAIL_RED_ZONE_CHIP:
										{
											if (SMMain.CustomerCode == "ALTALIX" && SMMain.IsSaveFirstInImage)
											{
												// Corner and red zone chip share one capped count
												// per wafer, so together they save at most
												// r_MaxFailImageCount images per wafer, not that
												// many each.
												if (++m_ImageSaveCounters[5] <= SMMain.r_MaxFailImageCount)
												{
													// The folder is chosen after the cap check, so the
													// cap applies to both results combined.
													if (SMIPK.CurrentDieResult == VisionCategory.FAIL_CORNER_CHIP)
													{
														m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.CornerChip1stFolder(), m_ImageSaveCounters[5].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
														if (SMIPK.m_SnapMode != SnapModeMarking.None)
														{
															m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.CornerChip2ndFolder(), m_ImageSaveCounters[5].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
														}
													}
													else
													{
														m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.RedZoneChip1stFolder(), m_ImageSaveCounters[5].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
														if (SMIPK.m_SnapMode != SnapModeMarking.None)
														{
															m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.RedZoneChip2ndFolder(), m_ImageSaveCounters[5].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
														}
													}
													SMIPK.ProductionImageFileName = m_ImageSaveCounters[5].ToString().PadLeft(6, '0') + " - " + m_strStatus;
													IsUpdateImageCounterRegistry = true;
												}
											}
											else
											{
												// In rolling mode the shared index 5 counter wraps
												// once for both results together.
												if (++m_ImageSaveCounters[5] > SMMain.r_MaxFailImageCount)
												{
													m_ImageSaveCounters[5] = 1;
												}
												if (SMIPK.CurrentDieResult == VisionCategory.FAIL_CORNER_CHIP)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.CornerChip1stFolder(), m_ImageSaveCounters[5].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
													// The screenshot check is repeated in both folder
													// branches, so either result of this shared case can
													// store a screenshot under the shared number.
													if (SMMain.CustomerCode == "DALTAVIK" && SMMain.IsSaveMISC)
													{
														m_DirectSaveImage.Save(ImageScreenShot, SMPath.IPK.Image.MISC_ScreenShotFolder(), m_ImageSaveCounters[5].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
													}
													if (SMIPK.m_SnapMode != SnapModeMarking.None)
													{
														m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.CornerChip2ndFolder(), m_ImageSaveCounters[5].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
													}
												}
												else
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.RedZoneChip1stFolder(), m_ImageSaveCounters[5].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
													if (SMMain.CustomerCode == "DALTAVIK" && SMMain.IsSaveMISC)
													{
														m_DirectSaveImage.Save(ImageScreenShot, SMPath.IPK.Image.MISC_ScreenShotFolder(), m_ImageSaveCounters[5].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
													}
													if (SMIPK.m_SnapMode != SnapModeMarking.None)
													{
														m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.RedZoneChip2ndFolder(), m_ImageSaveCounters[5].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
													}
												}
												SMIPK.ProductionImageFileName = m_ImageSaveCounters[5].ToString().PadLeft(6, '0') + " - " + m_strStatus;
												IsUpdateImageCounterRegistry = true;
											}
										}
										break;
										#endregion

										#region  FAIL_YELLOW_ZONE_CHIP
										case VisionCategory.FAIL_YELLOW_ZONE_CHIP:
										{
											if (SMMain.CustomerCode == "ALTALIX" && SMMain.IsSaveFirstInImage)
											{
												// Yellow zone chip in first-in mode has its own cap
												// on index 4.
												if (++m_ImageSaveCounters[4] <= SMMain.r_MaxFailImageCount)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.YellowZoneChip1stFolder(), m_ImageSaveCounters[4].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
													if (SMIPK.m_SnapMode != SnapModeMarking.None)
													{
														m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.YellowZoneChip2ndFolder(), m_ImageSaveCounters[4].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
													}
													SMIPK.ProductionImageFileName = m_ImageSaveCounters[4].ToString().PadLeft(6, '0') + " - " + m_strStatus;
													IsUpdateImageCounterRegistry = true;
												}
											}
											else
											{
												// Yellow zone chip in rolling mode wraps on index 4.
												if (++m_ImageSaveCounters[4] > SMMain.r_MaxFailImageCount)
												{
													m_ImageSaveCounters[4] = 1;
												}
												m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.YellowZoneChip1stFolder(), m_ImageSaveCounters[4].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												if (SMMain.CustomerCode == "DALTAVIK" && SMMain.IsSaveMISC)
												{
													m_DirectSaveImage.Save(ImageScreenShot, SMPath.IPK.Image.MISC_ScreenShotFolder(), m_ImageSaveCounters[4].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												}
												if (SMIPK.m_SnapMode != SnapModeMarking.None)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.YellowZoneChip2ndFolder(), m_ImageSaveCounters[4].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												}
												SMIPK.ProductionImageFileName = m_ImageSaveCounters[4].ToString().PadLeft(6, '0') + " - " + m_strStatus;
												IsUpdateImageCounterRegistry = true;
											}

										}
										break;
										#endregion

										#region FAIL_CONTAMINATION
										case VisionCategory.FAIL_CONTAMINATION:
										{
											if (SMMain.CustomerCode == "ALTALIX" && SMMain.IsSaveFirstInImage)
											{
												// Contamination in first-in mode: index 6, capped
												// for each wafer.
												if (++m_ImageSaveCounters[6] <= SMMain.r_MaxFailImageCount)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Contam1stFolder(), m_ImageSaveCounters[6].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
													if (SMIPK.m_SnapMode != SnapModeMarking.None)
													{
														m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Contam2ndFolder(), m_ImageSaveCounters[6].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
													}
													SMIPK.ProductionImageFileName = m_ImageSaveCounters[6].ToString().PadLeft(6, '0') + " - " + m_strStatus;
													IsUpdateImageCounterRegistry = true;
												}
											}
											else
											{
												// Contamination in rolling mode wraps on index 6,
												// and the screenshot follows the same rule as the
												// other rolling cases.
												if (++m_ImageSaveCounters[6] > SMMain.r_MaxFailImageCount)
												{
													m_ImageSaveCounters[6] = 1;
												}
												m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Contam1stFolder(), m_ImageSaveCounters[6].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												if (SMMain.CustomerCode == "DALTAVIK" && SMMain.IsSaveMISC)
												{
													m_DirectSaveImage.Save(ImageScreenShot, SMPath.IPK.Image.MISC_ScreenShotFolder(), m_ImageSaveCounters[6].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												}
												if (SMIPK.m_SnapMode != SnapModeMarking.None)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Contam2ndFolder(), m_ImageSaveCounters[6].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												}
												SMIPK.ProductionImageFileName = m_ImageSaveCounters[6].ToString().PadLeft(6, '0') + " - " + m_strStatus;
												IsUpdateImageCounterRegistry = true;
											}
										}
										break;
										#endregion

										#region FAIL_CHIP_OUT
										case VisionCategory.FAIL_CHIP_OUT:
										{
											if (SMMain.CustomerCode == "ALTALIX" && SMMain.IsSaveFirstInImage)
											{
												// Chip-out in first-in mode: index 7, written to the
												// Crack folders.
												if (++m_ImageSaveCounters[7] <= SMMain.r_MaxFailImageCount)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Crack1stFolder(), m_ImageSaveCounters[7].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
													if (SMIPK.m_SnapMode != SnapModeMarking.None)
													{
														m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Crack2ndFolder(), m_ImageSaveCounters[7].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
													}
													SMIPK.ProductionImageFileName = m_ImageSaveCounters[7].ToString().PadLeft(6, '0') + " - " + m_strStatus;
													IsUpdateImageCounterRegistry = true;
												}
											}
											else
											{
												// Chip-out in rolling mode wraps on index 7.
												if (++m_ImageSaveCounters[7] > SMMain.r_MaxFailImageCount)
												{
													m_ImageSaveCounters[7] = 1;
												}
												m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Crack1stFolder(), m_ImageSaveCounters[7].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												if (SMMain.CustomerCode == "DALTAVIK" && SMMain.IsSaveMISC)
												{
													m_DirectSaveImage.Save(ImageScreenShot, SMPath.IPK.Image.MISC_ScreenShotFolder(), m_ImageSaveCounters[7].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												}
												if (SMIPK.m_SnapMode != SnapModeMarking.None)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Crack2ndFolder(), m_ImageSaveCounters[7].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												}
												SMIPK.ProductionImageFileName = m_ImageSaveCounters[7].ToString().PadLeft(6, '0') + " - " + m_strStatus;
												IsUpdateImageCounterRegistry = true;
											}
										}
										break;
										#endregion

										#region FAIL_EPOXY_INSP
										case VisionCategory.FAIL_EPOXY_INSP:
										{
											if (SMMain.CustomerCode == "ALTALIX" && SMMain.IsSaveFirstInImage)
											{
												// Epoxy in first-in mode: index 8, written to the
												// Adhesive folders.
												if (++m_ImageSaveCounters[8] <= SMMain.r_MaxFailImageCount)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Adhesive1stFolder(), m_ImageSaveCounters[8].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
													if (SMIPK.m_SnapMode != SnapModeMarking.None)
													{
														m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Adhesive2ndFolder(), m_ImageSaveCounters[8].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
													}
													SMIPK.ProductionImageFileName = m_ImageSaveCounters[8].ToString().PadLeft(6, '0') + " - " + m_strStatus;
													IsUpdateImageCounterRegistry = true;
												}
											}
											else
											{
												// Epoxy in rolling mode wraps on index 8.
												if (++m_ImageSaveCounters[8] > SMMain.r_MaxFailImageCount)
												{
													m_ImageSaveCounters[8] = 1;
												}
												m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Adhesive1stFolder(), m_ImageSaveCounters[8].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												if (SMMain.CustomerCode == "DALTAVIK" && SMMain.IsSaveMISC)
												{
													m_DirectSaveImage.Save(ImageScreenShot, SMPath.IPK.Image.MISC_ScreenShotFolder(), m_ImageSaveCounters[8].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												}
												if (SMIPK.m_SnapMode != SnapModeMarking.None)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Adhesive2ndFolder(), m_ImageSaveCounters[8].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												}
												SMIPK.ProductionImageFileName = m_ImageSaveCounters[8].ToString().PadLeft(6, '0') + " - " + m_strStatus;
												IsUpdateImageCounterRegistry = true;
											}
										}
										break;
										#endregion

										#region FAIL_EDGE_INSP
										case VisionCategory.FAIL_EDGE_INSP:
										{
											if (SMMain.CustomerCode == "ALTALIX" && SMMain.IsSaveFirstInImage)
											{
												// Edge inspection in first-in mode: index 9, written
												// to the EdgeFail folders.
												if (++m_ImageSaveCounters[9] <= SMMain.r_MaxFailImageCount)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.EdgeFail1stFolder(), m_ImageSaveCounters[9].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
													if (SMIPK.m_SnapMode != SnapModeMarking.None)
													{
														m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.EdgeFail2ndFolder(), m_ImageSaveCounters[9].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
													}
													SMIPK.ProductionImageFileName = m_ImageSaveCounters[9].ToString().PadLeft(6, '0') + " - " + m_strStatus;
													IsUpdateImageCounterRegistry = true;
												}
											}
											else
											{
												// Edge inspection in rolling mode wraps on index 9.
												if (++m_ImageSaveCounters[9] > SMMain.r_MaxFailImageCount)
												{
													m_ImageSaveCounters[9] = 1;
												}
												m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.EdgeFail1stFolder(), m_ImageSaveCounters[9].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												if (SMMain.CustomerCode == "DALTAVIK" && SMMain.IsSaveMISC)
												{
													m_DirectSaveImage.Save(ImageScreenShot, SMPath.IPK.Image.MISC_ScreenShotFolder(), m_ImageSaveCounters[9].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												}
												if (SMIPK.m_SnapMode != SnapModeMarking.None)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.EdgeFail2ndFolder(), m_ImageSaveCounters[9].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												}
												SMIPK.ProductionImageFileName = m_ImageSaveCounters[9].ToString().PadLeft(6, '0') + " - " + m_strStatus;
												IsUpdateImageCounterRegistry = true;
											}
										}
										break;
										#endregion

										#region FAIL_DIE_SIZE
										case VisionCategory.FAIL_DIE_SIZE:
										{
											if (SMMain.CustomerCode == "ALTALIX" && SMMain.IsSaveFirstInImage)
											{
												// Die size in first-in mode: index 10, written to
												// the DieSize folders.
												if (++m_ImageSaveCounters[10] <= SMMain.r_MaxFailImageCount)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.DieSize1stFolder(), m_ImageSaveCounters[10].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
													if (SMIPK.m_SnapMode != SnapModeMarking.None)
													{
														m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.DieSize2ndFolder(), m_ImageSaveCounters[10].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
													}
													SMIPK.ProductionImageFileName = m_ImageSaveCounters[10].ToString().PadLeft(6, '0') + " - " + m_strStatus;
													IsUpdateImageCounterRegistry = true;
												}
											}
											else
											{
												// Die size in rolling mode wraps on index 10.
												if (++m_ImageSaveCounters[10] > SMMain.r_MaxFailImageCount)
												{
													m_ImageSaveCounters[10] = 1;
												}
												m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.DieSize1stFolder(), m_ImageSaveCounters[10].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												if (SMMain.CustomerCode == "DALTAVIK" && SMMain.IsSaveMISC)
												{
													m_DirectSaveImage.Save(ImageScreenShot, SMPath.IPK.Image.MISC_ScreenShotFolder(), m_ImageSaveCounters[10].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												}
												if (SMIPK.m_SnapMode != SnapModeMarking.None)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.DieSize2ndFolder(), m_ImageSaveCounters[10].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												}
												SMIPK.ProductionImageFileName = m_ImageSaveCounters[10].ToString().PadLeft(6, '0') + " - " + m_strStatus;
												IsUpdateImageCounterRegistry = true;
											}
										}
										break;
										#endregion

										#region FAIL_SUB_ROI
										case VisionCategory.FAIL_SUB_ROI:
										{
											if (SMMain.CustomerCode == "ALTALIX" && SMMain.IsSaveFirstInImage)
											{
												// Sub ROI in first-in mode: index 11, written to the
												// SubROI folders.
												if (++m_ImageSaveCounters[11] <= SMMain.r_MaxFailImageCount)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.SubROI1stFolder(), m_ImageSaveCounters[11].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
													if (SMIPK.m_SnapMode != SnapModeMarking.None)
													{
														m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.SubROI2ndFolder(), m_ImageSaveCounters[11].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
													}
													SMIPK.ProductionImageFileName = m_ImageSaveCounters[11].ToString().PadLeft(6, '0') + " - " + m_strStatus;
													IsUpdateImageCounterRegistry = true;
												}
											}
											else
											{
												// Sub ROI in rolling mode wraps on index 11.
												if (++m_ImageSaveCounters[11] > SMMain.r_MaxFailImageCount)
												{
													m_ImageSaveCounters[11] = 1;
												}
												m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.SubROI1stFolder(), m_ImageSaveCounters[11].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												if (SMMain.CustomerCode == "DALTAVIK" && SMMain.IsSaveMISC)
												{
													m_DirectSaveImage.Save(ImageScreenShot, SMPath.IPK.Image.MISC_ScreenShotFolder(), m_ImageSaveCounters[11].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												}
												if (SMIPK.m_SnapMode != SnapModeMarking.None)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.SubROI2ndFolder(), m_ImageSaveCounters[11].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												}
												SMIPK.ProductionImageFileName = m_ImageSaveCounters[11].ToString().PadLeft(6, '0') + " - " + m_strStatus;
												IsUpdateImageCounterRegistry = true;
											}									
										}
										break;
										#endregion

										#region FAIL_MARKING_CENTRE
										case VisionCategory.FAIL_MARKING_CENTRE:
										{
											if (SMMain.CustomerCode == "ALTALIX" && SMMain.IsSaveFirstInImage)
											{
												// Marking centre in first-in mode: index 12, written
												// to the Marking folders.
												if (++m_ImageSaveCounters[12] <= SMMain.r_MaxFailImageCount)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Marking1stFolder(), m_ImageSaveCounters[12].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
													if (SMIPK.m_SnapMode != SnapModeMarking.None)
													{
														m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Marking2ndFolder(), m_ImageSaveCounters[12].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
													}
													SMIPK.ProductionImageFileName = m_ImageSaveCounters[12].ToString().PadLeft(6, '0') + " - " + m_strStatus;
													IsUpdateImageCounterRegistry = true;
												}
											}
											else
											{
												// Marking centre in rolling mode wraps on index 12.
												if (++m_ImageSaveCounters[12] > SMMain.r_MaxFailImageCount)
												{
													m_ImageSaveCounters[12] = 1;
												}
												m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Marking1stFolder(), m_ImageSaveCounters[12].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												if (SMMain.CustomerCode == "DALTAVIK" && SMMain.IsSaveMISC)
												{
													m_DirectSaveImage.Save(ImageScreenShot, SMPath.IPK.Image.MISC_ScreenShotFolder(), m_ImageSaveCounters[12].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												}
												if (SMIPK.m_SnapMode != SnapModeMarking.None)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Marking2ndFolder(), m_ImageSaveCounters[12].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												}
												SMIPK.ProductionImageFileName = m_ImageSaveCounters[12].ToString().PadLeft(6, '0') + " - " + m_strStatus;
												IsUpdateImageCounterRegistry = true;
											}
										}
										break;
										#endregion

										#region FAIL_ORIENTATION_CHECK
										case VisionCategory.FAIL_ORIENTATION_CHECK:
										{
											if (SMMain.CustomerCode == "ALTALIX" && SMMain.IsSaveFirstInImage)
											{
												// Orientation in first-in mode: index 13, written to
												// the Orientation folders.
												if (++m_ImageSaveCounters[13] <= SMMain.r_MaxFailImageCount)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Orientation1stFolder(), m_ImageSaveCounters[13].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
													if (SMIPK.m_SnapMode != SnapModeMarking.None)
													{
														m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Orientation2ndFolder(), m_ImageSaveCounters[13].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
													}
													SMIPK.ProductionImageFileName = m_ImageSaveCounters[13].ToString().PadLeft(6, '0') + " - " + m_strStatus;
													IsUpdateImageCounterRegistry = true;
												}
											}
											else
											{
												// Orientation in rolling mode wraps on index 13.
												if (++m_ImageSaveCounters[13] > SMMain.r_MaxFailImageCount)
												{
													m_ImageSaveCounters[13] = 1;
												}
												m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.Orientation1stFolder(), m_ImageSaveCounters[13].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												if (SMMain.CustomerCode == "DALTAVIK" && SMMain.IsSaveMISC)
												{
													m_DirectSaveImage.Save(ImageScreenShot, SMPath.IPK.Image.MISC_ScreenShotFolder(), m_ImageSaveCounters[13].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												}
												if (SMIPK.m_SnapMode != SnapModeMarking.None)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.Orientation2ndFolder(), m_ImageSaveCounters[13].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												}
												SMIPK.ProductionImageFileName = m_ImageSaveCounters[13].ToString().PadLeft(6, '0') + " - " + m_strStatus;
												IsUpdateImageCounterRegistry = true;
											}
										}
										break;
										#endregion

										#region FAIL_EXTRA_MARK
										case VisionCategory.FAIL_EXTRA_MARK:
										{
											if (SMMain.CustomerCode == "ALTALIX" && SMMain.IsSaveFirstInImage)
											{
												// Extra mark in first-in mode: index 14, written to
												// the ExtraMark folders.
												if (++m_ImageSaveCounters[14] <= SMMain.r_MaxFailImageCount)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.ExtraMark1stFolder(), m_ImageSaveCounters[14].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
													if (SMIPK.m_SnapMode != SnapModeMarking.None)
													{
														m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.ExtraMark2ndFolder(), m_ImageSaveCounters[14].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
													}
													SMIPK.ProductionImageFileName = m_ImageSaveCounters[14].ToString().PadLeft(6, '0') + " - " + m_strStatus;
													IsUpdateImageCounterRegistry = true;
												}
											}
											else
											{
												// Extra mark in rolling mode wraps on index 14.
												if (++m_ImageSaveCounters[14] > SMMain.r_MaxFailImageCount)
												{
													m_ImageSaveCounters[14] = 1;
												}
												m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.ExtraMark1stFolder(), m_ImageSaveCounters[14].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												if (SMMain.CustomerCode == "DALTAVIK" && SMMain.IsSaveMISC)
												{
													m_DirectSaveImage.Save(ImageScreenShot, SMPath.IPK.Image.MISC_ScreenShotFolder(), m_ImageSaveCounters[14].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												}
												if (SMIPK.m_SnapMode != SnapModeMarking.None)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.ExtraMark2ndFolder(), m_ImageSaveCounters[14].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												}
												SMIPK.ProductionImageFileName = m_ImageSaveCounters[14].ToString().PadLeft(6, '0') + " - " + m_strStatus;
												IsUpdateImageCounterRegistry = true;
											}
										}
										break;
										#endregion

										#region FAIL_NO_MARK
										case VisionCategory.FAIL_NO_MARK:
										{
											if (SMMain.CustomerCode == "ALTALIX" && SMMain.IsSaveFirstInImage)
											{
												// No mark in first-in mode: index 15, the last
												// counter cleared on a wafer change.
												if (++m_ImageSaveCounters[15] <= SMMain.r_MaxFailImageCount)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.NoMark1stFolder(), m_ImageSaveCounters[15].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
													if (SMIPK.m_SnapMode != SnapModeMarking.None)
													{
														m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.NoMark2ndFolder(), m_ImageSaveCounters[15].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
													}
													SMIPK.ProductionImageFileName = m_ImageSaveCounters[15].ToString().PadLeft(6, '0') + " - " + m_strStatus;
													IsUpdateImageCounterRegistry = true;
												}
											}
											else
											{
												// No mark in rolling mode wraps on index 15, and a
												// screenshot can follow under that number.
												if (++m_ImageSaveCounters[15] > SMMain.r_MaxFailImageCount)
												{
													m_ImageSaveCounters[15] = 1;
												}
												m_DirectSaveImage.Save(m_VPIPK.bwMain, SMPath.IPK.Image.NoMark1stFolder(), m_ImageSaveCounters[15].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												if (SMMain.CustomerCode == "DALTAVIK" && SMMain.IsSaveMISC)
												{
													m_DirectSaveImage.Save(ImageScreenShot, SMPath.IPK.Image.MISC_ScreenShotFolder(), m_ImageSaveCounters[15].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												}
												if (SMIPK.m_SnapMode != SnapModeMarking.None)
												{
													m_DirectSaveImage.Save(m_VPIPK.bwMain2nd, SMPath.IPK.Image.NoMark2ndFolder(), m_ImageSaveCounters[15].ToString().PadLeft(6, '0'), m_strStatus, SMMain.IsSaveFailBMP);
												}
												SMIPK.ProductionImageFileName = m_ImageSaveCounters[15].ToString().PadLeft(6, '0') + " - " + m_strStatus;
												IsUpdateImageCounterRegistry = true;
											}
										}
										break;
										#endregion

										#region Default
										// As above, an unlisted result is reported and nothing is
										// saved.
										default:
										{
											// This message is sent only in production mode,
											// because the switch sits inside the production-mode
											// test.
											SMMain.SendStatusMsg("Unknown Result =" + SMIPK.CurrentDieResult.ToString());
										}
										break;
										#endregion
								}
							}
							#endregion
				}
				#endregion

				// A log record is added for every call that reaches this point, including passes
				// that were skipped or not saved. It is not added when an exception was thrown
				// earlier.
				if (SMMain.IsSaveInspectionLog)
				{
					// The record carries the die result whether or not an image was written, so
					// the log counts dies, not files.
					m_InspectionLog.AddRecord(SMIPK.CurrentDieResult);
				}

				// The timer was started at the top of the try block, before the scheme was chosen,
				// so the measured time covers the counter logic and every write or enqueue made in
				// this call.
				m_hptTest.Stop();
				// Only durations above zero are written to the timer log.
				if (m_hptTest.Duration_ms > 0)
				{
					// The entry is named from the vision code name with "_SaveImage_Enqueue"
					// appended, and that name is used whether the images were written directly or
					// queued.
					TimerLog.Append(SMIPK.VisionCodeName + "_SaveImage_Enqueue", m_hptTest.Duration_ms);
				}
            }
            catch (Exception ex)
			{
				// Any failure during saving is reported as a debug message and not rethrown.
				// Counters already incremented before the failure keep their new values.
				SMMain.SendDebugMsg("Exception : " + ex.ToString());
			}
			#endregion


		}

		
	}
}
