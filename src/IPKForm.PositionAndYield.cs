/*
 * Converts the current die's pixel position and size into micrometre offsets from the crosshair,
 * and keeps the production yield tallies held in the shared SMIPK state. IncreaseYieldCounter
 * counts one inspected unit by its result category. When six-yield tracking is on and updated, it
 * also stores that unit's chip record and raises the per-length and per-depth fail counters.
 * DecreaseYieldCounter reverses the previous unit's count during retries, retests, repeated loops
 * or manual pass/fail, using PreviousUnitResult and the flag left by the last increase. Both
 * methods end by recomputing the grouped handler totals from the individual counters.
 */
using System.Drawing;
using System.Windows.Forms;

using VisionCommon;
using VisionCommon.Interface;


namespace IPK
{
    public partial class IPKForm : Form, IVisionModule
    {

        #region Display Offset Local Copy

        /// <summary>
        /// Results land in m_pfCurrOffset and m_sfCurrSize. Both are reset first, so a die with an
        /// empty center leaves zero offset and size rather than the previous die's values.
        /// </summary>
        private void ProcessPosition()
        {
            m_pfCurrOffset = PointF.Empty;
            m_sfCurrSize = SizeF.Empty;

            PointF m_pfCurrOffsetTemp = m_VPIPK.CurrentDieInfo.Center;
            // PointF.IsEmpty is true only when both coordinates are zero, so a center at exactly
            // pixel (0,0) also skips the conversion.
            if (!m_pfCurrOffsetTemp.IsEmpty)
            {
                // The offset is the pixel distance from the crosshair scaled by the calibrated
                // pixel pitch. For example, center X 520, crosshair X 500 and pixel width 2.5 um
                // give 50 um; a center left of or above the crosshair gives a negative value.
                m_pfCurrOffset.X = (m_VPIPK.CurrentDieInfo.Center.X - m_VPIPK.CrosshairPoint.X) * m_VPIPK.Calibration.PixelWidth_um;
                m_pfCurrOffset.Y = (m_VPIPK.CurrentDieInfo.Center.Y - m_VPIPK.CrosshairPoint.Y) * m_VPIPK.Calibration.PixelHeight_um;
                // Size uses the same per-axis factors, so width and height stay correct when pixel
                // width and height differ.
                m_sfCurrSize.Width = m_VPIPK.CurrentDieInfo.Size.Width * m_VPIPK.Calibration.PixelWidth_um;
                m_sfCurrSize.Height = m_VPIPK.CurrentDieInfo.Size.Height * m_VPIPK.Calibration.PixelHeight_um;
            }
        }

        #endregion

        #region Yield Update
        // True when IncreaseYieldCounter stored a chip record for the most recent counted unit.
        private bool m_bIsPrevChip6YieldAdded = false;

        /// <summary>
        /// Counters change only when the handler is in production mode and the previous unit is
        /// being inspected again or overridden manually. In every other case only the grouped
        /// totals at the end are recomputed.
        /// </summary>
        private void DecreaseYieldCounter()
        {
            if (SMMain.IsHandlerProduction && SMMain.IsProductionMode)
            {
                if (SMIPK.m_IORetry || IsRetestProcess || m_LoopMoreThanOnce || SMIPK.IsManualFail || SMIPK.IsManualPass)
                {
                    // A six-yield record is removed only if the last IncreaseYieldCounter actually
                    // added one. The Count check keeps the last-index lookups below from failing
                    // on an empty list.
                    if (SMIPK.IsTurnOn6Yield && m_bIsPrevChip6YieldAdded && SMIPK.ChipInfo6YieldList.Count > 0)
                    {
                        SMIPK.TotalChipCounter--;

                        // Each fail bucket flagged in the last stored record is decremented,
                        // mirroring the increments made when it was added. The loops run over the
                        // counter array lengths, so each record's flag arrays must be at least
                        // that long.
                        for (int nChipLength = 0; nChipLength < SMIPK.SixYieldChipLengthCounter.Length; nChipLength++)
                        {
                            if (SMIPK.ChipInfo6YieldList[SMIPK.ChipInfo6YieldList.Count - 1].m_bIsFailChipLength[nChipLength])
                            {
                                SMIPK.SixYieldChipLengthCounter[nChipLength]--;
                            }
                        }

                        for (int nChipDepth = 0; nChipDepth < SMIPK.SixYieldChipDepthCounter.Length; nChipDepth++)
                        {
                            if (SMIPK.ChipInfo6YieldList[SMIPK.ChipInfo6YieldList.Count - 1].m_bIsFailChipDepth[nChipDepth])
                            {
                                SMIPK.SixYieldChipDepthCounter[nChipDepth]--;
                            }
                        }
                        // The record is removed only after both loops, so the last-index lookups
                        // above all read the same entry.
                        SMIPK.ChipInfo6YieldList.RemoveAt(SMIPK.ChipInfo6YieldList.Count - 1);
                    }

                    // Categories map to counters exactly as in IncreaseYieldCounter.
                    // HalfSideChipIn shares ChipInCounter, while Dirty, HalfSideContamin, ChipGap
                    // and ChipDiffer have no counter and change nothing.
                    switch (SMIPK.PreviousUnitResult)
                    {
                        case VisionCategory.Pass:
                            SMIPK.PassCounter--;
                            break;
                        case VisionCategory.Die_Size:
                            SMIPK.DieSizeCounter--;
                            break;
                        case VisionCategory.SubROI:
                            SMIPK.SubROICounter--;
                            break;
                        case VisionCategory.Score:
                            SMIPK.ScoreCounter--;
                            break;
                        case VisionCategory.Empty:
                            SMIPK.EmptyCounter--;
                            break;
                        case VisionCategory.HalfSideChipIn:
                        case VisionCategory.ChipIn:
                            SMIPK.ChipInCounter--;
                            break;
                        case VisionCategory.ChipOut:
                            SMIPK.ChipOutCounter--;
                            break;
                        case VisionCategory.Contam:
                            SMIPK.ContamCounter--;
                            break;
                        case VisionCategory.Crack:
                            SMIPK.CrackCounter--;
                            break;
                        case VisionCategory.BoundaryFail:
                            SMIPK.BoundaryFailCounter--;
                            break;
                        case VisionCategory.Adhesive:
                            SMIPK.AdhesiveCounter--;
                            break;
                        case VisionCategory.Mark_Detect:
                            SMIPK.MarkingCounter--;
                            break;
                        case VisionCategory.Mark_Orientation:
                            SMIPK.OrientationCounter--;
                            break;
                        case VisionCategory.ExtraMark:
                            SMIPK.ExtraMarkCounter--;
                            break;
                        case VisionCategory.NoMark:
                            SMIPK.NoMarkCounter--;
                            break;
                        case VisionCategory.Dirty:
                        case VisionCategory.HalfSideContamin:
                        case VisionCategory.ChipGap:
                        case VisionCategory.ChipDiffer:
                            break;
                    }

                    // This is the same condition used when counting, read from the current die
                    // info.
                    if (SMMain.IsInspectPurpleZoneChip && SMIPK.IsCheckRedZoneChip && m_VPIPK.CurrentDieInfo.IsPurpleChipInFail)
                    {
                        SMIPK.PurpleZoneChipCounter--;
                    }
                }
            }

            // This runs in every mode, so the grouped totals always match the individual counters.
            // For example, Score 2, DieSize 1 and Crack 1 give nHandlerFail 4. Pass, Empty and
            // Contam belong to no group.
            SMIPK.nHandlerFail = SMIPK.ScoreCounter + SMIPK.DieSizeCounter
                                + SMIPK.SubROICounter + SMIPK.CrackCounter + SMIPK.BoundaryFailCounter + SMIPK.AdhesiveCounter;
            SMIPK.nHandlerChip = SMIPK.ChipInCounter + SMIPK.ChipOutCounter;
            SMIPK.nHandlerMark = SMIPK.NoMarkCounter + SMIPK.ExtraMarkCounter + SMIPK.MarkingCounter + SMIPK.OrientationCounter;
        }

        /// <summary>
        /// The flag is cleared first, so a following DecreaseYieldCounter will not remove a record
        /// this unit never added, for example when six-yield is off or Chip6YieldInfo is not
        /// updated.
        /// </summary>
        private void IncreaseYieldCounter()
        {
            m_bIsPrevChip6YieldAdded = false;

            if (SMMain.IsHandlerProduction && SMMain.IsProductionMode)
            {
                if (SMIPK.IsTurnOn6Yield && m_VPIPK.Chip6YieldInfo.IsUpdated)
                {
                    // TotalChipCounter moves only together with six-yield records, not with every
                    // counted unit.
                    SMIPK.TotalChipCounter++;

                    for (int nChipLength = 0; nChipLength < SMIPK.SixYieldChipLengthCounter.Length; nChipLength++)
                    {
                        if (m_VPIPK.Chip6YieldInfo.m_bIsFailChipLength[nChipLength])
                        {
                            SMIPK.SixYieldChipLengthCounter[nChipLength]++;
                        }
                    }

                    for (int nChipDepth = 0; nChipDepth < SMIPK.SixYieldChipDepthCounter.Length; nChipDepth++)
                    {
                        if (m_VPIPK.Chip6YieldInfo.m_bIsFailChipDepth[nChipDepth])
                        {
                            SMIPK.SixYieldChipDepthCounter[nChipDepth]++;
                        }
                    }

                    // The stored record is what DecreaseYieldCounter reads back to reverse these
                    // per-bucket increments. Setting the flag afterwards ties that reversal to
                    // this unit.
                    SMIPK.ChipInfo6YieldList.Add(m_VPIPK.Chip6YieldInfo);
                    m_bIsPrevChip6YieldAdded = true;
                }

                // Counting uses CurrentDieResult, while the reversal uses PreviousUnitResult. The
                // decrease therefore cancels this count only if PreviousUnitResult holds the value
                // counted here.
                switch (SMIPK.CurrentDieResult)
                {
                    case VisionCategory.Pass:
                        SMIPK.PassCounter++;
                        break;
                    case VisionCategory.Die_Size:
                        SMIPK.DieSizeCounter++;
                        break;
                    case VisionCategory.SubROI:
                        SMIPK.SubROICounter++;
                        break;
                    case VisionCategory.Score:
                        SMIPK.ScoreCounter++;
                        break;
                    case VisionCategory.Empty:
                        SMIPK.EmptyCounter++;
                        break;
                    case VisionCategory.HalfSideChipIn:
                    case VisionCategory.ChipIn:
                        SMIPK.ChipInCounter++;
                        break;
                    case VisionCategory.ChipOut:
                        SMIPK.ChipOutCounter++;
                        break;
                    case VisionCategory.Contam:
                        SMIPK.ContamCounter++;
                        break;
                    case VisionCategory.Crack:
                        SMIPK.CrackCounter++;
                        break;
                    case VisionCategory.BoundaryFail:
                        SMIPK.BoundaryFailCounter++;
                        break;
                    case VisionCategory.Adhesive:
                        SMIPK.AdhesiveCounter++;
                        break;
                    case VisionCategory.Mark_Detect:
                        SMIPK.MarkingCounter++;
                        break;
                    case VisionCategory.Mark_Orientation:
                        SMIPK.OrientationCounter++;
                        break;
                    case VisionCategory.ExtraMark:
                        SMIPK.ExtraMarkCounter++;
                        break;
                    case VisionCategory.NoMark:
                        SMIPK.NoMarkCounter++;
                        break;
                    case VisionCategory.Dirty:
                    case VisionCategory.HalfSideContamin:
                    case VisionCategory.ChipGap:
                    case VisionCategory.ChipDiffer:
                        break;
                }

                // Counted under the same three conditions that DecreaseYieldCounter checks, so a
                // reversal subtracts only what was added.
                if (SMMain.IsInspectPurpleZoneChip && SMIPK.IsCheckRedZoneChip && m_VPIPK.CurrentDieInfo.IsPurpleChipInFail)
                {
                    SMIPK.PurpleZoneChipCounter++;
                }
            }

            // These are the same grouped sums as in DecreaseYieldCounter: the general fail group,
            // chip-in plus chip-out, and the four marking categories.
            SMIPK.nHandlerFail = SMIPK.ScoreCounter + SMIPK.DieSizeCounter
                                + SMIPK.SubROICounter + SMIPK.CrackCounter + SMIPK.BoundaryFailCounter + SMIPK.AdhesiveCounter;
            SMIPK.nHandlerChip = SMIPK.ChipInCounter + SMIPK.ChipOutCounter;
            SMIPK.nHandlerMark = SMIPK.NoMarkCounter + SMIPK.ExtraMarkCounter + SMIPK.MarkingCounter + SMIPK.OrientationCounter;
        }
        #endregion
    }
}
