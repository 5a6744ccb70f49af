/*
 * Builds sets of transmit frequencies whose intermodulation products stay clear of one another,
 * using shared static state: CandidateSet, DataGlobals.GrowingListOfIMDCompatibleFrequencies and
 * three growing product lists. Common_GenerateIntermodsFromCandidates seeds the product lists from
 * the frequencies already accepted and filters candidates by exclusions, lockouts and white space.
 * It then accepts candidates one at a time, adding their products and pruning nearby candidates
 * after each. CreateSmartSet runs that loop three times between preparation stages, sorts the
 * results into classes A, C and D and scores each by histogram collisions. Other routines rebuild
 * the regular set and drop frequencies a spectrum trace shows occupied.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml.Schema;

using ZensaVo;
using CalvaTro;
using ControlsNAN;

namespace TortaLix
{
	public partial class CtlMainIMD : UserControl 
	{
		/// <summary>
		/// Fills oAll2Tx5thProducts with the 2Tx5th products of every unordered pair of compatible
		/// frequencies; index j always starts past index i, so each pair is visited once. The
		/// dictionary is cleared first, so earlier contents are lost. Four frequencies give six
		/// pairs and up to twelve Add calls; fewer than two frequencies leave the loops idle and
		/// the result is 0. Common_GenerateIntermodsFromCandidates uses the result as the starting
		/// GrowingListOfProducts_2Tx5th. Returns the dictionary's count, or 0 after an exception.
		/// </summary>
		public static int GenerateAllProducts_2Tx5ths(ref MyIntDictionary oAll2Tx5thProducts)
		{
			int 		iCountIMDCompatibleFreqs = 	CalvaTro.DataGlobals.GrowingListOfIMDCompatibleFrequencies.Count();
			// The count is read separately from the array, so the loops assume GetArray returns at
			// least that many entries.
			long[]		ai64IntermodCompatibleFreqs= CalvaTro.DataGlobals.GrowingListOfIMDCompatibleFrequencies.GetArray(true);
			// DoOne_2Tx5ths_I writes both values through ref; a value of -1 left in either after
			// the call is not added.
			long  		i64_2Tx5th_Low 	= -1;
			long 		i64_2Tx5th_High = -1;
			long	 	i64_FreqI = 0;
			long	 	i64_FreqJ = 0;
			
			try
			{
				oAll2Tx5thProducts.Clear();
				// Stopping at Count-1 leaves room for the inner index, which starts one past the
				// outer one.
				for(int iIdx_I = 0 ; iIdx_I < iCountIMDCompatibleFreqs-1 ; iIdx_I++ )
				{
					for(int iIdx_J = iIdx_I+1 ; iIdx_J < iCountIMDCompatibleFreqs ; iIdx_J++ )
					{
						i64_FreqI = ai64IntermodCompatibleFreqs[iIdx_I];
						i64_FreqJ = ai64IntermodCompatibleFreqs[iIdx_J];
						DoOne_2Tx5ths_I(i64_FreqI, i64_FreqJ, ref i64_2Tx5th_Low, ref i64_2Tx5th_High);
						if( -1  != i64_2Tx5th_Low )
						{
							oAll2Tx5thProducts.Add(i64_2Tx5th_Low);
						}
						if( -1  != i64_2Tx5th_High )
						{
							oAll2Tx5thProducts.Add(i64_2Tx5th_High);
						}
					}
				}
			}
			catch(System.Exception)
			{
				// The failure is reported through Trace.Assert; the dictionary may already hold
				// some products, but the caller is told 0.
				Trace.Assert(false);
				return 0;
			}
			return oAll2Tx5thProducts.Count();
		}

		/// <summary>
		/// Same scheme as GenerateAllProducts_2Tx5ths, over unordered triples with i &lt; j &lt; k,
		/// each passed to DoOne_3Tx3rds_I, which can yield up to three products. Five frequencies
		/// give ten triples and up to thirty Add calls; fewer than three give 0. The dictionary is
		/// cleared first and becomes the starting GrowingListOfProducts_3Tx3rd.
		/// </summary>
		public static int GenerateAllProducts_3Tx3rds(ref MyIntDictionary oAll3Tx3rdProducts)
		{
			int	iCountIMDCompatibleFreqs = CalvaTro.DataGlobals.GrowingListOfIMDCompatibleFrequencies.Count();
			long[]		ai64IntermodCompatibleFreqs = CalvaTro.DataGlobals.GrowingListOfIMDCompatibleFrequencies.GetArray(true);
			long  	i64_3Tx3rd_Low 	= -1;
			long 	i64_3Tx3rd_Mid 	= -1;
			long 	i64_3Tx3rd_High	= -1;

			long		i64_FreqI = 0;
			long		i64_FreqJ = 0;
			long		i64_FreqK = 0;
			
			try
			{
				oAll3Tx3rdProducts.Clear();
				// The bounds Count-2 and Count-1 keep room for the two inner indexes.
				for(int iIdx_I = 0 ; iIdx_I < iCountIMDCompatibleFreqs-2 ; iIdx_I++ )
				{
					for(int iIdx_J = iIdx_I+1 ; iIdx_J < iCountIMDCompatibleFreqs-1 ; iIdx_J++ )
					{
						for(int iIdx_K = iIdx_J+1 ; iIdx_K < iCountIMDCompatibleFreqs ; iIdx_K++ )
						{
							i64_FreqI = ai64IntermodCompatibleFreqs[iIdx_I];
							i64_FreqJ = ai64IntermodCompatibleFreqs[iIdx_J];
							i64_FreqK = ai64IntermodCompatibleFreqs[iIdx_K];

							DoOne_3Tx3rds_I(i64_FreqI, i64_FreqJ, i64_FreqK, ref i64_3Tx3rd_Low, ref i64_3Tx3rd_Mid, ref i64_3Tx3rd_High);
							if( -1 != i64_3Tx3rd_Low )
							{
								oAll3Tx3rdProducts.Add(i64_3Tx3rd_Low);
							}
							if( -1 != i64_3Tx3rd_Mid )
							{
								oAll3Tx3rdProducts.Add(i64_3Tx3rd_Mid);
							}
							if( -1 != i64_3Tx3rd_High )
							{
								oAll3Tx3rdProducts.Add(i64_3Tx3rd_High);
							}
						}
					}
				}
			}
			catch(System.Exception)
			{
				Trace.Assert(false);
				return 0;
			}
			return oAll3Tx3rdProducts.Count();
		}

		#region Private pruning routines
		/// <summary>
		/// Returns true when some other compatible frequency lies strictly closer than
		/// SIGNAL_BANDWIDTH on either side. Example with a bandwidth of 200,000 Hz and 100,000,000
		/// Hz accepted: a candidate at 100,150,000 Hz gives 100,200,000 &gt; 100,150,000, so true.
		/// A candidate at 100,200,000 Hz is exactly one bandwidth away and gives false. An empty
		/// list returns false.
		/// </summary>
		public static bool IsWithinSignalBandwidth(long i64ThisFreq)
		{
			int	iCountIMDCompatibleFreqs = CalvaTro.DataGlobals.GrowingListOfIMDCompatibleFrequencies.Count();
			long[]	ai64IntermodCompatibleFreqs = CalvaTro.DataGlobals.GrowingListOfIMDCompatibleFrequencies.GetArray(true);
			for(int iIndex = 0 ; iIndex < iCountIMDCompatibleFreqs ; iIndex ++ )
			{
				// Equal entries are skipped, so a frequency already in the list is not compared
				// with itself.
				if( ai64IntermodCompatibleFreqs[iIndex] == i64ThisFreq)
					continue;
				if( ai64IntermodCompatibleFreqs[iIndex] < i64ThisFreq )
				{
					if(  (ai64IntermodCompatibleFreqs[iIndex] + SIGNAL_BANDWIDTH) > i64ThisFreq )
					{
						return true;
					}
				}
				else
				{ 	if( ai64IntermodCompatibleFreqs[iIndex] > i64ThisFreq )
					{
						if(  (i64ThisFreq + SIGNAL_BANDWIDTH) > ai64IntermodCompatibleFreqs[iIndex] )
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Common_GenerateIntermodsFromCandidates calls this after each acceptance. Outside
		/// SmartSetPromotionD it first removes candidates within SIGNAL_BANDWIDTH of the accepted
		/// frequency. Then, for each enabled order, it removes candidates within that order's
		/// near-hit distance of the frequency and of every product in that order's growing list.
		/// The growing lists hold all products so far, so every call rescans them from the start.
		/// The result sums only removals around products, not those around i64ThisFreq; in
		/// SmartSetPromotionD it is 0.
		/// </summary>
		public static int PruneCandidateSet(
			long i64ThisFreq, 
			MyIntermodProductDictionary oThisCandidateIntermodProducts_2Tx3rd, 
			MyIntermodProductDictionary oThisCandidateIntermodProducts_3Tx3rd, 
			MyIntermodProductDictionary oThisCandidateIntermodProducts_2Tx5th)
		{
			int		i = 0;
			if( DataGlobals.OurCalcMode!=CalcMode.SmartSetPromotionD)
			{
				CandidateSet.RemoveWithin(i64ThisFreq, SIGNAL_BANDWIDTH);

				if( TestFor_2TX_THIRD_ORDER_INTERMODS)
				{
					// The accepted frequency is cleared by the near-hit radius as well as by the
					// bandwidth, so the wider of the two decides how far removal reaches.
					CandidateSet.RemoveWithin(i64ThisFreq, _2TX_THIRD_ORDER_NEAR_HIT);
					int 	iCount2Tx3rdProducts = GrowingListOfProducts_2Tx3rd.Count();
					long[]	ai64IntermodProducts = GrowingListOfProducts_2Tx3rd.GetArray(true);
					for(int iIdx = 0 ; iIdx < iCount2Tx3rdProducts ; iIdx ++ )
					{
						i += CandidateSet.RemoveWithin(ai64IntermodProducts[iIdx], _2TX_THIRD_ORDER_NEAR_HIT);
					}
				}
				if( TestFor_3TX_THIRD_ORDER_INTERMODS)
				{
					CandidateSet.RemoveWithin(i64ThisFreq, _3TX_THIRD_ORDER_NEAR_HIT);
					int 	iCount3Tx3rdProducts = GrowingListOfProducts_3Tx3rd.Count();
					long[]	ai64IntermodProducts = GrowingListOfProducts_3Tx3rd.GetArray(true);
					for(int iIdx = 0 ; iIdx < iCount3Tx3rdProducts ; iIdx ++ )
					{
						i += CandidateSet.RemoveWithin(ai64IntermodProducts[iIdx], _3TX_THIRD_ORDER_NEAR_HIT);
					}
				}
				if( TestFor_2TX_FIFTH_ORDER_INTERMODS)
				{
					CandidateSet.RemoveWithin(i64ThisFreq, _2TX_FIFTH_ORDER_NEAR_HIT);
					int 	iCount2Tx5thProducts = GrowingListOfProducts_2Tx5th.Count();
					long[]	ai64IntermodProducts = GrowingListOfProducts_2Tx5th.GetArray(true);
					for(int iIdx = 0 ; iIdx < iCount2Tx5thProducts ; iIdx ++ )
					{
						i += CandidateSet.RemoveWithin(ai64IntermodProducts[iIdx], _2TX_FIFTH_ORDER_NEAR_HIT);
					}
				}
			}
			return i;
		}

		/// <summary>
		/// Runs only in the seven SmartSetPromotion modes listed; any other mode returns the
		/// candidate count untouched. Each candidate is tested against DataGlobals.LockoutRanges,
		/// then ChannelBandLockoutRanges, then DataGlobals.DTVLockoutChannels. It is removed at the
		/// first range that contains it. Bounds are inclusive, so a candidate exactly at a start or
		/// end frequency is removed. Returns the count left.
		/// </summary>
		public static int ApplyLockoutsToCandidateSet()
		{
			int			iCountCandidateSet;
			long[]		ai64CandidateSet;
			bool		bMatched;
			CalcMode	eCalcMode = DataGlobals.OurCalcMode;
			switch (eCalcMode)
			{
				case CalcMode.SmartSetPromotionK:
				case CalcMode.SmartSetPromotionL:
				case CalcMode.SmartSetPromotionE:
				case CalcMode.SmartSetPromotionI:
				case CalcMode.SmartSetPromotionF:
				case CalcMode.SmartSetPromotionG:
				case CalcMode.SmartSetPromotionH:
					break;
				default:
					return CandidateSet.Count();
			}

			iCountCandidateSet = CandidateSet.Count();
			// The count and array are read before any removal, and the loop walks that array while
			// CandidateSet shrinks.
			ai64CandidateSet = CandidateSet.GetArray(false);
			bMatched = false;
			for(int i = 0 ; i < iCountCandidateSet ; i ++ )
			{
				bMatched = false;
				long i64FreqHz = ai64CandidateSet[i];

				if( DataGlobals.LockoutRanges.Count > 0)
				{
					foreach (LockoutRange elem in DataGlobals.LockoutRanges)
					{
						// Range bounds are given in MHz and converted with the factor 1,000,000
						// for comparison with the Hz candidate; the conversion repeats for every
						// candidate.
						long	i64RngStartHz = Helpers.ConvertDecimalToLongUsingScalingFactor(elem.StartFreqMHz, 1000000);
						long	i64RngEndHz = Helpers.ConvertDecimalToLongUsingScalingFactor(elem.EndFreqMHz, 1000000);
						if( (i64FreqHz >= i64RngStartHz) && (i64FreqHz <= i64RngEndHz) )
						{
							CandidateSet.Remove(i64FreqHz);
							bMatched = true;
							break;
						}
					}
				}
				// bMatched stops a candidate that one list already removed from being checked
				// against the next lists.
				if( !bMatched )
				{
					if(ChannelBandLockoutRanges.Count > 0)
					{
						foreach (LockoutRange elem in ChannelBandLockoutRanges)
						{
							long	i64RngStartHz = Helpers.ConvertDecimalToLongUsingScalingFactor(elem.StartFreqMHz, 1000000);
							long	i64RngEndHz = Helpers.ConvertDecimalToLongUsingScalingFactor(elem.EndFreqMHz, 1000000);
							if( (i64FreqHz >= i64RngStartHz) && (i64FreqHz <= i64RngEndHz) )
							{
								CandidateSet.Remove(i64FreqHz);
								bMatched = true;
								break;
							}
						}
					}
					if( !bMatched )
					{
						if( DataGlobals.DTVLockoutChannels.Count > 0)
						{
							foreach (DTVChannel elem in DataGlobals.DTVLockoutChannels)
							{
								long	i64RngStartHz = Helpers.ConvertDecimalToLongUsingScalingFactor(elem.StartFreqMHz, 1000000);
								long	i64RngEndHz = Helpers.ConvertDecimalToLongUsingScalingFactor(elem.EndFreqMHz, 1000000);
								if( (i64FreqHz >= i64RngStartHz) && (i64FreqHz <= i64RngEndHz) )
								{
									CandidateSet.Remove(i64FreqHz);
									bMatched = true;
									break;
								}
							}
						}
					}
				}
			}

			return CandidateSet.Count();
		}

		/// <summary>
		/// In SmartSetPromotionE, F and G only, keeps just the candidates that fall inside some
		/// entry of OurWhiteSpaceRegions, with inclusive bounds; other modes return the count
		/// untouched. With regions 470–480 MHz and 500–510 MHz, a candidate at 475 MHz stays and
		/// one at 490 MHz is dropped. If OurWhiteSpaceRegions is empty, every candidate is dropped.
		/// Returns the count left.
		/// </summary>
		public static int ApplyDarkspaceToCandidateSet()
		{
			int		iCountCandidateSet;
			long[]	ai64CandidateSet;
			CalcMode eCalcMode = DataGlobals.OurCalcMode;
			switch (eCalcMode)
			{
				case CalcMode.SmartSetPromotionE:
				case CalcMode.SmartSetPromotionF:
				case CalcMode.SmartSetPromotionG:
					break;
				default:
					return CandidateSet.Count();
			}

			iCountCandidateSet = CandidateSet.Count();
			ai64CandidateSet = CandidateSet.GetArray(false);
			// The set is emptied and refilled from the array read above, so kept candidates return
			// in that array's order. The break keeps a candidate lying in overlapping regions from
			// being added twice.
			CandidateSet.Clear();
			for(int i = 0 ; i < iCountCandidateSet ; i ++ )
			{
				long i64CandidateFreqHz = ai64CandidateSet[i];
				foreach( WhiteSpaceRegion oRegion in OurWhiteSpaceRegions )
				{
					if (i64CandidateFreqHz >= oRegion.StartFreqHz && i64CandidateFreqHz <= oRegion.EndFreqHz)
					{
						CandidateSet.Add(i64CandidateFreqHz);
						break;
					}
				}
			}
			return CandidateSet.Count();
		}

		#endregion

		#region Other private routines

		/// <summary>
		/// Copies the check boxes and numeric controls into the m_ fields; RestoreGlobalSettings
		/// writes the same fields back. The two methods must list the same controls, or a restore
		/// leaves a control at whatever value it had.
		/// </summary>
		public void SaveGlobalSettings()
		{
			m_chk2Tx3rdOrder_Checked				= chk2Tx3rdOrder.Checked;
			m_chk3Tx3rdOrder_Checked				= chk3Tx3rdOrder.Checked;
			m_chk2Tx5thOrder_Checked				= chk2Tx5thOrder.Checked;
			m_chkMaxSep3TxFrequencies_Checked		= chkMaxSep3TxFrequencies.Checked;
			m_chkMaxSepAllFrequencies_Checked		= chkMaxSepAllFrequencies.Checked;

			m_dCalcStartFreqMHz_Value				= calcStartFreq_Smart.Value;
			m_dCalcEndFreqMHz_Value					= calcEndFreq_Smart.Value;
			m_dCalcSignalBandwidthKHz_Value			= calcSignalBandwidth.Value;
			m_dCalc2Tx3rdIntermods_Value			= calc2Tx3rdIntermods.Value;
			m_dCalc3Tx3rdIntermods_Value			= calc3Tx3rdIntermods.Value;
			m_dCalc2Tx5thIntermods_Value			= calc2Tx5thIntermods.Value;
			m_dCalcMaxSep3TxFrequencies_Value		= calcMaxSep3TxFrequencies.Value;
			m_dCalcMaxSepAllFrequencies_Value		= calcMaxSepAllFrequencies.Value;
			m_dCalcStepSize_Value					= calcStepSize.Value;
		}

		/// <summary>
		/// Writes back exactly the fields SaveGlobalSettings filled, check boxes first and numeric
		/// values after.
		/// </summary>
		public void RestoreGlobalSettings()
		{
			chk2Tx3rdOrder.Checked				= m_chk2Tx3rdOrder_Checked;
			chk3Tx3rdOrder.Checked				= m_chk3Tx3rdOrder_Checked;
			chk2Tx5thOrder.Checked				= m_chk2Tx5thOrder_Checked;
			chkMaxSep3TxFrequencies.Checked		= m_chkMaxSep3TxFrequencies_Checked;
			chkMaxSepAllFrequencies.Checked		= m_chkMaxSepAllFrequencies_Checked;
		
			calcStartFreq_Smart.Value			= m_dCalcStartFreqMHz_Value;
			calcEndFreq_Smart.Value				= m_dCalcEndFreqMHz_Value;
			calcSignalBandwidth.Value			= m_dCalcSignalBandwidthKHz_Value;
			calc2Tx3rdIntermods.Value			= m_dCalc2Tx3rdIntermods_Value;
			calc3Tx3rdIntermods.Value			= m_dCalc3Tx3rdIntermods_Value;
			calc2Tx5thIntermods.Value			= m_dCalc2Tx5thIntermods_Value;
			calcMaxSep3TxFrequencies.Value		= m_dCalcMaxSep3TxFrequencies_Value;
			calcMaxSepAllFrequencies.Value		= m_dCalcMaxSepAllFrequencies_Value;
			calcStepSize.Value					= m_dCalcStepSize_Value;
		}


		/// <summary>
		/// Removes every element whose frequency equals i64ThisFreq, duplicates included. It copies
		/// the other elements to a scratch list, then refills arrOriFreqSet. The same ArrayList
		/// object is kept, so other holders of it see the change. Every element must be a SmartFreq
		/// or the foreach cast throws. Returns the new count; if nothing matches, the list is
		/// rebuilt with the same contents.
		/// </summary>
		public static int RemoveSmartElemFromFreqSet(long i64ThisFreq, ref ArrayList arrOriFreqSet)
		{
			ArrayList arrMatchSet = new ArrayList();
			arrMatchSet.Clear();

			foreach (SmartFreq elem in arrOriFreqSet)
			{
				if( elem.m_i64FreqHz != i64ThisFreq )
				{
					arrMatchSet.Add(elem);
				}
			}

			arrOriFreqSet.Clear();
			foreach (SmartFreq elem in arrMatchSet)
			{
				arrOriFreqSet.Add(elem);
			}
			return arrOriFreqSet.Count;
		}

		/// <summary>
		/// Linear search of the first iSizeSmartSet entries only. CreateSmartSet passes the number
		/// of slots filled so far, so the unfilled slots of its union array are never read. An
		/// exception, such as from a null entry or a size beyond the array, is logged and the
		/// result is false.
		/// </summary>
		public static bool IsMember(long i64ThisFreq, SmartFreq[] aoSmartSet, int iSizeSmartSet)
		{
			try 
			{
				for( int i = 0 ; i < iSizeSmartSet ; i ++ )
				{
					if( i64ThisFreq == aoSmartSet[i].m_i64FreqHz )
					{
						return true;
					}
				}
			}
			catch (System.Exception msg)
			{
				DataGlobals.DbgView_PrintFileAndLineNumber("");
				DataGlobals.DbgView_Exception(msg.Message.ToString());
			}
			return false;
		}

		/// <summary>
		/// Same search as IsMember but returns the index of the first match, or -1 when there is
		/// none or an exception was logged.
		/// </summary>
		public static int Lookup(long i64ThisFreq, SmartFreq[] aoSmartSet, int iSizeSmartSet)
		{
			try 
			{
				for( int i = 0 ; i < iSizeSmartSet ; i ++ )
				{
					if( i64ThisFreq == aoSmartSet[i].m_i64FreqHz )
					{
						return i;
					}
				}
			}
			catch (System.Exception msg)
			{
				DataGlobals.DbgView_PrintFileAndLineNumber("");
				DataGlobals.DbgView_Exception(msg.Message.ToString());
			}
			return -1;
		}

		/// <summary>
		/// Builds the classed smart set in three passes of Common_GenerateIntermodsFromCandidates.
		/// The first pass starts from candidates chosen by calc mode; the second and third restart
		/// from the previous pass's result after a preparation stage. Third-pass frequencies become
		/// class A, second-pass frequencies not yet present become class C, and first-pass
		/// leftovers become class D. Reserved frequencies found conflicted go to class D in every
		/// step. Each frequency is then scored from a histogram of all products, and the class
		/// lists are refilled and sorted. Returns false on abort, a failed stage or an exception.
		/// </summary>
		public static bool CreateSmartSet(ref ArrayList arrClassAFreqs, ref ArrayList arrClassBFreqs, ref ArrayList arrClassCFreqs, ref ArrayList arrClassDFreqs)
		{		
			// At most six channel bands fit the bound arrays; a larger
			// DataGlobals.CountChannelBands throws in the copy loop and ends in the catch with
			// false.
			const int MAX_CHANNEL_BANDS = 6;
			bool		bReturnValue = true;
			int			iCountingArrayAllSet = 0;
			SmartFreq[]		aFreqClassUnionTotalSet = null;

			long[]		aFreqClassA = null;
			long[]		aFreqClassC = null;
			long[]		aFreqClassD = null;
			long[]		aFreqAll = null;

			long[]		ai64LowerChannelBound= new long[MAX_CHANNEL_BANDS];
			long[]		ai64UpperChannelBound= new long[MAX_CHANNEL_BANDS];

			try 
			{
				// Slots past CountChannelBands stay 0, but the band tests below read only the
				// first CountChannelBands slots.
				for( int i = 0 ; i < MAX_CHANNEL_BANDS ; i ++ )
				{
					ai64LowerChannelBound[i] = 0;
					ai64UpperChannelBound[i] = 0;
				}
				for( int i = 0 ; i < DataGlobals.CountChannelBands ; i ++ )
				{
					ai64LowerChannelBound[i] = DataGlobals.OurChannelBands[i].StartFreqHz;
					ai64UpperChannelBound[i] = DataGlobals.OurChannelBands[i].EndFreqHz;
				}

				// Settings are saved before any stage runs; the finally block restores them on
				// every exit path.
				ThreadProcWrapper_Worker.CrossThreadMethod_SaveGlobalSettings();
				ResetReservedFrequencies();
				// An abort set during a stage is noticed at the next of these checks;
				// Common_GenerateIntermodsFromCandidates also polls it inside its loop.
				if(AbortIntermodCalculation)
				{
					bReturnValue = false;
					goto perform_exit;
				}
				
				if(! ThreadProcWrapper_Worker.CrossThreadMethod_SmartSet_PrepStage1())
				{
					bReturnValue = false;
					goto perform_exit;
				}
				if(AbortIntermodCalculation)
				{
					bReturnValue = false;
					goto perform_exit;
				}
				
				int iCountCandidateSet = 0;
				// SmartSetPromotionI and H fill the candidates programmatically. G keeps a count
				// of 0, so the first pass returns at once with whatever the compatible list
				// already holds. Any other mode fails.
				switch (DataGlobals.OurCalcMode)
				{
					case CalcMode.SmartSetPromotionI:
					case CalcMode.SmartSetPromotionH:
						iCountCandidateSet = PopulateCandidates_Programmatically();
						break;
					case CalcMode.SmartSetPromotionG:
						break;
					default:
						Trace.Assert(false);
						bReturnValue = false;
						goto perform_exit;
				}
				
				if(AbortIntermodCalculation)
				{
					bReturnValue = false;
					goto perform_exit;
				}
				// A pass that leaves no compatible frequency ends the whole build with false.
				int iCountIMDProducts = Common_GenerateIntermodsFromCandidates(iCountCandidateSet);
				if( iCountIMDProducts < 1)
				{
					bReturnValue = false;
					goto perform_exit;
				}
				// The count returned must match the list itself, because the list is what is read
				// next.
				if(DataGlobals.GrowingListOfIMDCompatibleFrequencies.Count() != iCountIMDProducts)
				{
					Trace.Assert(false);
					bReturnValue = false;
					goto perform_exit;
				}
				// Keeps the first pass's result; it later sizes the union array and supplies the
				// class D leftovers.
				aFreqClassA = DataGlobals.GrowingListOfIMDCompatibleFrequencies.GetArray(true);

				if(AbortIntermodCalculation)
				{
					bReturnValue = false;
					goto perform_exit;
				}
		
				if(! ThreadProcWrapper_Worker.CrossThreadMethod_SmartSet_PrepStage2())
				{
					bReturnValue = false;
					goto perform_exit;
				}
				// The list is emptied and refilled with the first-pass result, so the second pass
				// starts from exactly that set, and its candidates are taken from the same list.
				DataGlobals.GrowingListOfIMDCompatibleFrequencies.Clear();

				for( int l = 0; l < aFreqClassA.Length ; l ++ )
				{
					DataGlobals.GrowingListOfIMDCompatibleFrequencies.Add(aFreqClassA[l]);
				}
				
				iCountCandidateSet = PopulateCandidates_FromListOfIMDCompatibleFrequencies();
				iCountIMDProducts = Common_GenerateIntermodsFromCandidates(iCountCandidateSet);
				if( iCountIMDProducts < 1)
				{
					bReturnValue = false;
					goto perform_exit;
				}
				if(DataGlobals.GrowingListOfIMDCompatibleFrequencies.Count() != iCountIMDProducts)
				{
					Trace.Assert(false);
					bReturnValue = false;
					goto perform_exit;
				}

				// Second-pass result; the third pass restarts from it.
				aFreqClassC = DataGlobals.GrowingListOfIMDCompatibleFrequencies.GetArray(true);

				if(AbortIntermodCalculation)
				{
					bReturnValue = false;
					goto perform_exit;
				}
		
				if(! ThreadProcWrapper_Worker.CrossThreadMethod_SmartSet_PrepStage4())
				{
					bReturnValue = false;
					goto perform_exit;
				}
				// Same reload as before the second pass, now with the second-pass result.
				DataGlobals.GrowingListOfIMDCompatibleFrequencies.Clear();

				for( int l = 0; l < aFreqClassC.Length ; l ++ )
				{
					DataGlobals.GrowingListOfIMDCompatibleFrequencies.Add(aFreqClassC[l]);
				}
				
				iCountCandidateSet = PopulateCandidates_FromListOfIMDCompatibleFrequencies();
				iCountIMDProducts = Common_GenerateIntermodsFromCandidates(iCountCandidateSet);
				if( iCountIMDProducts < 1)
				{
					bReturnValue = false;
					goto perform_exit;
				}
				if(DataGlobals.GrowingListOfIMDCompatibleFrequencies.Count() != iCountIMDProducts)
				{
					Trace.Assert(false);
					bReturnValue = false;
					goto perform_exit;
				}

				// Third-pass result, which is classed first below.
				aFreqClassD = DataGlobals.GrowingListOfIMDCompatibleFrequencies.GetArray(true);

				if(AbortIntermodCalculation)
				{
					bReturnValue = false;
					goto perform_exit;
				}
		
				// The union array is sized to the first-pass count; each Debug.Assert checks that
				// an insert stays within it. Slots are filled in order, and iCountingArrayAllSet
				// counts those in use.
				aFreqClassUnionTotalSet = new SmartFreq[aFreqClassA.Length];

				for( int l = 0; l < aFreqClassD.Length ; l ++ )
				{
					SmartFreq oElement = new SmartFreq();
					oElement.m_i64FreqHz			= aFreqClassD[l];
					// Only a reserved frequency is checked for a conflict, so
					// m_bIsReservedConflicted can be true only for reserved ones, and those go to
					// class D.
					oElement.m_bIsReservedFrequency	= IsReservedFrequency(oElement.m_i64FreqHz);
					if( oElement.m_bIsReservedFrequency )
					{
						oElement.m_bIsReservedConflicted = IsReservedConflicted(oElement.m_i64FreqHz);
					}
					if( oElement.m_bIsReservedConflicted )
					{
						oElement.m_eWhichClass	= WhichClass.eClassD;
					}
					else
					{
						oElement.m_eWhichClass	= WhichClass.eClassA;
					}
					// Bounds are inclusive and bands may overlap, so a frequency can be listed
					// under several band indexes or none.
					oElement.m_arrWhichChannelBands.Clear();
					if( DataGlobals.CountChannelBands > 0 )
					{
						for( int j = 0 ; j< DataGlobals.CountChannelBands ; j ++ )
						{
							if( (oElement.m_i64FreqHz >= ai64LowerChannelBound[j]) && (oElement.m_i64FreqHz <= ai64UpperChannelBound[j]) )
							{
								oElement.m_arrWhichChannelBands.Add(j);
							}
						}
					}
					Debug.Assert(iCountingArrayAllSet < aFreqClassUnionTotalSet.Length);
					aFreqClassUnionTotalSet[iCountingArrayAllSet] = oElement;
					iCountingArrayAllSet++;
				}

				if(AbortIntermodCalculation)
				{
					bReturnValue = false;
					goto perform_exit;
				}

				if(AbortIntermodCalculation)
				{
					bReturnValue = false;
					goto perform_exit;
				}

				for( int l = 0; l < aFreqClassC.Length ; l ++ )
				{
					// IsMember searches only the filled slots, so a second-pass frequency already
					// taken from the third pass is not added twice.
					if( ! IsMember(aFreqClassC[l], aFreqClassUnionTotalSet, iCountingArrayAllSet ) )
					{
						SmartFreq oElement = new SmartFreq();
						oElement.m_i64FreqHz		= aFreqClassC[l];
						oElement.m_bIsReservedFrequency	= IsReservedFrequency(oElement.m_i64FreqHz);
						if( oElement.m_bIsReservedFrequency )
						{
							oElement.m_bIsReservedConflicted = IsReservedConflicted(oElement.m_i64FreqHz);
						}
						if( oElement.m_bIsReservedConflicted )
						{
							oElement.m_eWhichClass	= WhichClass.eClassD;
						}
						else
						{
							oElement.m_eWhichClass	= WhichClass.eClassC;
						}
						oElement.m_arrWhichChannelBands.Clear();
						if( DataGlobals.CountChannelBands > 0 )
						{
							for( int j = 0 ; j< DataGlobals.CountChannelBands ; j ++ )
							{
								if( (oElement.m_i64FreqHz >= ai64LowerChannelBound[j]) && (oElement.m_i64FreqHz <= ai64UpperChannelBound[j]) )
								{
									oElement.m_arrWhichChannelBands.Add(j);
								}
							}
						}
						Debug.Assert(iCountingArrayAllSet < aFreqClassUnionTotalSet.Length);
						aFreqClassUnionTotalSet[iCountingArrayAllSet] = oElement;
						iCountingArrayAllSet++;
					}
				}

				if(AbortIntermodCalculation)
				{
					bReturnValue = false;
					goto perform_exit;
				}

				for( int l = 0; l < aFreqClassA.Length ; l ++ )
				{
					// First-pass frequencies that neither later pass kept are appended last.
					if( ! IsMember(aFreqClassA[l], aFreqClassUnionTotalSet, iCountingArrayAllSet ) )
					{
						SmartFreq oElement = new SmartFreq();
						oElement.m_i64FreqHz		= aFreqClassA[l];
						oElement.m_bIsReservedFrequency	= IsReservedFrequency(oElement.m_i64FreqHz);
						if( oElement.m_bIsReservedFrequency )
						{
							oElement.m_bIsReservedConflicted = IsReservedConflicted(oElement.m_i64FreqHz);
						}
						if( oElement.m_bIsReservedConflicted )
						{
							oElement.m_eWhichClass	= WhichClass.eClassD;
						}
						else
						{
							oElement.m_eWhichClass	= WhichClass.eClassD;
						}
						oElement.m_arrWhichChannelBands.Clear();
						if( DataGlobals.CountChannelBands > 0 )
						{
							for( int j = 0 ; j< DataGlobals.CountChannelBands ; j ++ )
							{
								if( (oElement.m_i64FreqHz >= ai64LowerChannelBound[j]) && (oElement.m_i64FreqHz <= ai64UpperChannelBound[j]) )
								{
									oElement.m_arrWhichChannelBands.Add(j);
								}
							}
						}
						Debug.Assert(iCountingArrayAllSet < aFreqClassUnionTotalSet.Length);
						aFreqClassUnionTotalSet[iCountingArrayAllSet] = oElement;
						iCountingArrayAllSet++;
					}
				}

				if(AbortIntermodCalculation)
				{
					bReturnValue = false;
					goto perform_exit;
				}

				// Splits the union by class into the caller's lists; these are cleared and
				// refilled with fresh elements further down.
				for(int j = 0 ; j < iCountingArrayAllSet ; j ++ )
				{
					switch(aFreqClassUnionTotalSet[j].m_eWhichClass)
					{
						case WhichClass.eClassA:
							arrClassAFreqs.Add(aFreqClassUnionTotalSet[j]);
							break;
						case WhichClass.eClassC:
							arrClassCFreqs.Add(aFreqClassUnionTotalSet[j]);
							break;
						case WhichClass.eClassD:
							arrClassDFreqs.Add(aFreqClassUnionTotalSet[j]);
							break;
						default:
							Trace.Assert(false);
							break;
					}
				}

				// Flat Hz arrays per class, in union order, used to build the combined array.
				aFreqClassA = new long[arrClassAFreqs.Count];
				aFreqClassC = new long[arrClassCFreqs.Count];
				aFreqClassD = new long[arrClassDFreqs.Count];
				int m;
				m = 0;
				foreach (SmartFreq elem in arrClassAFreqs)
				{
					aFreqClassA[m] = elem.m_i64FreqHz;
					m ++;
				}
				m = 0;
				foreach (SmartFreq elem in arrClassCFreqs)
				{
					aFreqClassC[m] = elem.m_i64FreqHz;
					m ++;
				}
				m = 0;
				foreach (SmartFreq elem in arrClassDFreqs)
				{
					aFreqClassD[m] = elem.m_i64FreqHz;
					m ++;
				}

				// Generate total set
				aFreqAll = new long[aFreqClassA.Length + aFreqClassC.Length];

				m = 0;
				for(int n = 0 ; n < aFreqClassA.Length ; n ++ )
				{
					aFreqAll[m] = aFreqClassA[n];
					m ++;
				}
				for(int n = 0 ; n < aFreqClassC.Length ; n ++ )
				{
					aFreqAll[m] = aFreqClassC[n];
					m ++;
				}

				// Generate total set
				aFreqAll = new long[aFreqClassA.Length + aFreqClassC.Length + aFreqClassD.Length];

				// aFreqAll ends up holding the class A, then C, then D frequencies, so the
				// histogram below counts the products of all three classes together.
				m = 0;
				for(int n = 0 ; n < aFreqClassA.Length ; n ++ )
				{
					aFreqAll[m] = aFreqClassA[n];
					m ++;
				}
				for(int n = 0 ; n < aFreqClassC.Length ; n ++ )
				{
					aFreqAll[m] = aFreqClassC[n];
					m ++;
				}
				for(int n = 0 ; n < aFreqClassD.Length ; n ++ )
				{
					aFreqAll[m] = aFreqClassD[n];
					m ++;
				}

				// The log is cleared and the progress form shown before the histogram is built,
				// since that build advances the form's progress bar.
				ThreadProcWrapper_Worker.CrossThreadMethod_LogTextClear();
				frmCalculatingSmartSet.ShowForm();

				if(AbortIntermodCalculation)
				{
					bReturnValue = false;
					goto perform_exit;
				}

				// Bins run from START_FREQ_HZ to END_FREQ_HZ in STEP_SIZE steps; a failed build
				// asserts and returns false.
				HistogramOfFrequencies oHistFreq = new HistogramOfFrequencies(START_FREQ_HZ, END_FREQ_HZ, STEP_SIZE);
				if (!CreateHistogram_IntermodProducts(aFreqAll, ref oHistFreq) )
				{
					Trace.Assert(false);
					bReturnValue = false;
					goto perform_exit;
				}
				if(AbortIntermodCalculation)
				{
					bReturnValue = false;
					goto perform_exit;
				}

				// Each class A element gets RADIUS_INTERNAL_COLLISIONS as its radius, plus the
				// number of products the histogram holds within that radius of its frequency. The
				// class C and D loops below do the same with the same radius.
				for( int l = 0; l < aFreqClassUnionTotalSet.Length ; l ++ )
				{
					if(aFreqClassUnionTotalSet[l].m_eWhichClass== WhichClass.eClassA)
					{
						aFreqClassUnionTotalSet[l].m_iRadius_IntermodCollisions = RADIUS_INTERNAL_COLLISIONS;
						aFreqClassUnionTotalSet[l].m_iCount_TotalIntermodCollisions = 
						oHistFreq.GetNeighborCount(aFreqClassUnionTotalSet[l].m_i64FreqHz, aFreqClassUnionTotalSet[l].m_iRadius_IntermodCollisions);
					}
				}

				if(AbortIntermodCalculation)
				{
					bReturnValue = false;
					goto perform_exit;
				}

				if(AbortIntermodCalculation)
				{
					bReturnValue = false;
					goto perform_exit;
				}

				for( int l = 0; l < aFreqClassUnionTotalSet.Length ; l ++ )
				{
					if(aFreqClassUnionTotalSet[l].m_eWhichClass== WhichClass.eClassC)
					{
						aFreqClassUnionTotalSet[l].m_iRadius_IntermodCollisions = RADIUS_INTERNAL_COLLISIONS;
						aFreqClassUnionTotalSet[l].m_iCount_TotalIntermodCollisions = 
							oHistFreq.GetNeighborCount(aFreqClassUnionTotalSet[l].m_i64FreqHz, aFreqClassUnionTotalSet[l].m_iRadius_IntermodCollisions);
					}
				}

				if(AbortIntermodCalculation)
				{
					bReturnValue = false;
					goto perform_exit;
				}

				for( int l = 0; l < aFreqClassUnionTotalSet.Length ; l ++ )
				{
					if(aFreqClassUnionTotalSet[l].m_eWhichClass== WhichClass.eClassD)
					{
						aFreqClassUnionTotalSet[l].m_iRadius_IntermodCollisions = RADIUS_INTERNAL_COLLISIONS;
						aFreqClassUnionTotalSet[l].m_iCount_TotalIntermodCollisions = 
						oHistFreq.GetNeighborCount(aFreqClassUnionTotalSet[l].m_i64FreqHz, aFreqClassUnionTotalSet[l].m_iRadius_IntermodCollisions);
					}
				}

				if(AbortIntermodCalculation)
				{
					bReturnValue = false;
					goto perform_exit;
				}

				// The output lists are rebuilt from new SmartFreq objects that also carry the
				// reserved description, filled by the IsReservedFrequency overload taking a ref
				// string. The reserved flags are recomputed rather than copied.
				arrClassAFreqs.Clear();
				arrClassCFreqs.Clear();
				arrClassDFreqs.Clear();
				for( int l = 0; l < aFreqClassUnionTotalSet.Length ; l ++ )
				{
					SmartFreq oElement = new SmartFreq();
					oElement.m_i64FreqHz								= aFreqClassUnionTotalSet[l].m_i64FreqHz;
					oElement.m_strDescription							= "";
					oElement.m_bIsReservedFrequency						= IsReservedFrequency(oElement.m_i64FreqHz, ref oElement.m_strDescription);
					if( oElement.m_bIsReservedFrequency )
					{
						oElement.m_bIsReservedConflicted = IsReservedConflicted(oElement.m_i64FreqHz);
					}
					oElement.m_eWhichClass								= aFreqClassUnionTotalSet[l].m_eWhichClass;
					oElement.m_iCount_Collisions_2Tx3rd					= aFreqClassUnionTotalSet[l].m_iCount_Collisions_2Tx3rd;
					oElement.m_iCount_Collisions_2Tx5th 				= aFreqClassUnionTotalSet[l].m_iCount_Collisions_2Tx5th;
					oElement.m_iCount_Collisions_3Tx3rd					= aFreqClassUnionTotalSet[l].m_iCount_Collisions_3Tx3rd;
					oElement.m_iCount_TotalIntermodCollisions			= aFreqClassUnionTotalSet[l].m_iCount_TotalIntermodCollisions;
					oElement.m_iRadius_IntermodCollisions				= aFreqClassUnionTotalSet[l].m_iRadius_IntermodCollisions;
					oElement.m_arrWhichChannelBands.AddRange(aFreqClassUnionTotalSet[l].m_arrWhichChannelBands);
					// An element with no known class ends the build with false; the finally block
					// still runs.
					switch(aFreqClassUnionTotalSet[l].m_eWhichClass)
					{
						case WhichClass.eClassA:
							arrClassAFreqs.Add(oElement);
							break;
						case WhichClass.eClassC:
							arrClassCFreqs.Add(oElement);
							break;
						case WhichClass.eClassD:
							arrClassDFreqs.Add(oElement);
							break;
						default:
							Trace.Assert(false);
							bReturnValue = false;
							goto perform_exit;
					}
				}

				// sort the class A frequencies
				arrClassAFreqs.Sort(new mySmartFreqComparer());
				// sort the class C frequencies
				arrClassCFreqs.Sort(new mySmartFreqComparer());
				// sort the class D frequencies
				arrClassDFreqs.Sort(new mySmartFreqComparer());

				ThreadProcWrapper_Worker.CrossThreadMessageTo_SendMessageToMainHwnd(InteropDataType.DataType_SmartFrequencySet);
				CopySmartFrequencySetToGrowingListOfIMDCompatibleFrequencies();
			}
			catch (Exception msg)
			{
				// An exception from any stage is logged and asserted, and the result becomes
				// false.
				DataGlobals.DbgView_PrintFileAndLineNumber("");
				DataGlobals.DbgView_Exception(msg.Message.ToString());
				Trace.Assert(false);
				bReturnValue = false;
			}
			finally
			{
				// Runs on every exit, including each goto: pauses 4000 ms with the progress form
				// still open, closes the form and restores the saved settings.
				System.Threading.Thread.Sleep(4000);
				frmCalculatingSmartSet.CloseForm();
				ThreadProcWrapper_Worker.CrossThreadMethod_RestoreGlobalSettings();
			}

			// The label sits after the finally block, so every goto from inside the try still runs
			// the finally (pause, close the progress form, restore settings) before returning; an
			// exception caught above falls through here with bReturnValue set to false.
			perform_exit:
				return bReturnValue;
		}

		/// <summary>
		/// For each transmitter frequency, computes its 2Tx3rd, 3Tx3rd and 2Tx5th products against
		/// the whole array and increments the histogram bin of each product. The same three
		/// dictionaries are passed on every iteration. The progress bar advances three times per
		/// frequency, so ten frequencies give thirty updates. A negative Increment result asserts
		/// and returns false; an exception is logged and returns false.
		/// </summary>
		public static bool CreateHistogram_IntermodProducts(long[] ai64TransmitterFreqsHz, ref HistogramOfFrequencies oHistFreq)
		{
			MyIntermodProductDictionary oCalcProducts_2Tx3rd = new MyIntermodProductDictionary();
			MyIntermodProductDictionary oCalcProducts_3Tx3rd = new MyIntermodProductDictionary();
			MyIntermodProductDictionary oCalcProducts_2Tx5th = new MyIntermodProductDictionary();

			oCalcProducts_2Tx3rd.Clear();
			oCalcProducts_3Tx3rd.Clear();
			oCalcProducts_2Tx5th.Clear();

			try
			{
				for( int i = 0 ; i< ai64TransmitterFreqsHz.Length ; i ++ )
				{
					frmCalculatingSmartSet.Instance.UpdateProgressBar();
					int iCountCalcProducts = CalculateProducts_2Tx3rds(ai64TransmitterFreqsHz[i], ref oCalcProducts_2Tx3rd, ai64TransmitterFreqsHz);
					if(iCountCalcProducts > 0)
					{
						int		iCount = oCalcProducts_2Tx3rd.Count();
						IntermodProduct[] oArray = oCalcProducts_2Tx3rd.GetArray();
						for(int j = 0 ; j < iCount ; j ++ )
						{
							int iResult = (int) oHistFreq.Increment(oArray[j].m_i64IntmodProduct);
							if( iResult < 0 )
							{
								Trace.Assert(false);
								return false;
							}
						}
					}

					frmCalculatingSmartSet.Instance.UpdateProgressBar();
					iCountCalcProducts = CalculateProducts_3Tx3rds(ai64TransmitterFreqsHz[i], ref oCalcProducts_3Tx3rd, ai64TransmitterFreqsHz);
					if(iCountCalcProducts > 0)
					{
						int		iCount = oCalcProducts_3Tx3rd.Count();
						IntermodProduct[] oArray = oCalcProducts_3Tx3rd.GetArray();

						for(int j = 0 ; j < iCount ; j ++ )
						{
							int iResult = (int) oHistFreq.Increment(oArray[j].m_i64IntmodProduct);
							if( iResult < 0 )
							{
								Trace.Assert(false);
								return false;
							}
						}
					}

					frmCalculatingSmartSet.Instance.UpdateProgressBar();
					iCountCalcProducts = CalculateProducts_2Tx5ths(ai64TransmitterFreqsHz[i], ref oCalcProducts_2Tx5th, ai64TransmitterFreqsHz);
					if(iCountCalcProducts > 0)
					{
						int		iCount = oCalcProducts_2Tx5th.Count();
						IntermodProduct[] oArray = oCalcProducts_2Tx5th.GetArray();

						for(int j = 0 ; j < iCount ; j ++ )
						{
							int iResult = (int) oHistFreq.Increment(oArray[j].m_i64IntmodProduct);
							if( iResult < 0 )
							{
								Trace.Assert(false);
								return false;
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				DataGlobals.DbgView_PrintFileAndLineNumber("");
				DataGlobals.DbgView_Exception(ex.Message.ToString());
				return false;
			}
			return true;
		}

		public static void DumpSmartFrequencySet()
		{
			foreach (SmartFreq elem in DataGlobals.SmartFreqSet_ClassA)
			{
				long	i64FreqHz = elem.m_i64FreqHz;
				int		i = elem.m_iCount_TotalIntermodCollisions;
			}
			foreach (SmartFreq elem in DataGlobals.SmartFreqSet_ClassC)
			{
				long	i64FreqHz = elem.m_i64FreqHz;
				int		i = elem.m_iCount_TotalIntermodCollisions;
			}
			foreach (SmartFreq elem in DataGlobals.SmartFreqSet_ClassD)
			{
				long	i64FreqHz = elem.m_i64FreqHz;
				int		i = elem.m_iCount_TotalIntermodCollisions;
			}
		}
		#endregion Other private routines

		#region Frequency set generation
		/// <summary>
		/// Grows DataGlobals.GrowingListOfIMDCompatibleFrequencies from CandidateSet. The candidate
		/// set is first cleaned (excluded frequencies, lockouts, dark space) and seeded with the
		/// reserved frequencies, which are then visited first. A candidate is accepted when it is
		/// at least one signal bandwidth from every accepted frequency, none of its products (of the
		/// orders tested) lands on or near an accepted frequency, and it lands on or near no
		/// product of the accepted frequencies. Returns the size of the compatible list.
		/// iCountCandidates is the count the populate step reported; the loop runs until the
		/// candidate set is empty.
		/// </summary>
		public static int Common_GenerateIntermodsFromCandidates(int iCountCandidates)
		{
			// Receives the product that caused the latest hit; only the hit-test log line reads
			// it.
			IntermodProduct oProductThatCausedHit = new IntermodProduct();
			// Per-candidate product dictionaries, cleared for each candidate; an accepted
			// candidate's products are copied from them into the growing lists.
			MyIntermodProductDictionary oProducts_2Tx3rd = new MyIntermodProductDictionary();
			MyIntermodProductDictionary oProducts_3Tx3rd = new MyIntermodProductDictionary();
			MyIntermodProductDictionary oProducts_2Tx5th = new MyIntermodProductDictionary();
			MyIntDictionary oAllProducts = null;

			// With no candidate set or a count below 1, nothing is regenerated and the regular set
			// is not refreshed; the current list count is returned.
			if( null == CandidateSet || iCountCandidates < 1 )
			{
				return DataGlobals.GrowingListOfIMDCompatibleFrequencies.Count();
			}

			// The products of any frequencies already in the list (fixed or existing sets) are
			// the starting point of the growing product lists.
			oAllProducts = new MyIntDictionary();
			// The growing list fields are replaced, not merged, so products from an earlier run
			// are discarded.
			GenerateAllProducts_2Tx3rds( ref oAllProducts );
			GrowingListOfProducts_2Tx3rd = oAllProducts;
			oAllProducts = new MyIntDictionary();
			GenerateAllProducts_3Tx3rds( ref oAllProducts );
			GrowingListOfProducts_3Tx3rd = oAllProducts;
			oAllProducts = new MyIntDictionary();
			GenerateAllProducts_2Tx5ths( ref oAllProducts );
			GrowingListOfProducts_2Tx5th = oAllProducts;

			// Reserved frequencies are seeded after the exclusion, lockout and dark-space filters,
			// so those filters do not remove them.
			RemoveExcludedFrequenciesFromCandidateSet();
			ApplyLockoutsToCandidateSet();
			ApplyDarkspaceToCandidateSet();
			SeedCandidateSetWithReservedFrequencies();

			// The loop ends when CandidateSet is empty; the pruning after each acceptance shortens
			// it faster than one candidate per turn.
			while( CandidateSet.Count() > 0 )
			{
				if( AbortIntermodCalculation )
				{
					break;
				}

				long i64Candidate = CandidateSet.GetNextAndRemove();
				// A candidate already accepted is skipped without any test.
				if( DataGlobals.GrowingListOfIMDCompatibleFrequencies.Lookup( i64Candidate ) )
				{
					continue;
				}

				bool bIsReserved = IsReservedFrequency( i64Candidate );
				// Spacing is checked first. A candidate closer than SIGNAL_BANDWIDTH to an
				// accepted frequency is dropped before any product is computed, and a reserved one
				// is marked conflicted.
				if( IsWithinSignalBandwidth( i64Candidate ) )
				{
					if( bIsReserved )
					{
						SetReservedIsConflicted( i64Candidate, true );
					}
					continue;
				}

				// Products are formed against this array of accepted frequencies, read before the
				// candidate itself is added.
				long[] ai64CompatibleFreqsHz = DataGlobals.GrowingListOfIMDCompatibleFrequencies.GetArray( true );
				oProducts_2Tx3rd.Clear();
				oProducts_3Tx3rd.Clear();
				oProducts_2Tx5th.Clear();

				bool bHit = false;
				// Orders run in sequence and stop at the first hit, so after a hit the later
				// dictionaries stay empty. After an acceptance, every enabled order has filled its
				// dictionary, and disabled orders leave theirs empty.
				if( TestFor_2TX_THIRD_ORDER_INTERMODS )
				{
					CalculateProducts_2Tx3rds( i64Candidate, ref oProducts_2Tx3rd, ai64CompatibleFreqsHz );
					// A hit is either one of the candidate's products near an accepted frequency,
					// or the candidate near an accepted product of this order; the || skips the
					// second test when the first already hits.
					bHit = DoHitTest_CandidateProductsVersusTransmitters( oProducts_2Tx3rd, ai64CompatibleFreqsHz, ref oProductThatCausedHit ) ||
						DoHitTest_TransmitterProductsVersusThisCandidate( i64Candidate, TypeOfIntermod.IMD_2Tx3rd, GrowingListOfProducts_2Tx3rd, ref oProductThatCausedHit );
				}
				if( !bHit && TestFor_3TX_THIRD_ORDER_INTERMODS )
				{
					CalculateProducts_3Tx3rds( i64Candidate, ref oProducts_3Tx3rd, ai64CompatibleFreqsHz );
					bHit = DoHitTest_CandidateProductsVersusTransmitters( oProducts_3Tx3rd, ai64CompatibleFreqsHz, ref oProductThatCausedHit ) ||
						DoHitTest_TransmitterProductsVersusThisCandidate( i64Candidate, TypeOfIntermod.IMD_3Tx3rd, GrowingListOfProducts_3Tx3rd, ref oProductThatCausedHit );
				}
				if( !bHit && TestFor_2TX_FIFTH_ORDER_INTERMODS )
				{
					CalculateProducts_2Tx5ths( i64Candidate, ref oProducts_2Tx5th, ai64CompatibleFreqsHz );
					bHit = DoHitTest_CandidateProductsVersusTransmitters( oProducts_2Tx5th, ai64CompatibleFreqsHz, ref oProductThatCausedHit ) ||
						DoHitTest_TransmitterProductsVersusThisCandidate( i64Candidate, TypeOfIntermod.IMD_2Tx5th, GrowingListOfProducts_2Tx5th, ref oProductThatCausedHit );
				}

				if( bHit )
				{
					if( bIsReserved )
					{
						SetReservedIsConflicted( i64Candidate, true );
					}
					// HitCounter counts rejections by products in every mode; rejections by
					// spacing are not counted.
					HitCounter++;
					// Each hit is listed only in hit-test mode, the one mode that shows the counter.
					if( DataGlobals.OurCalcMode == CalcMode.eCalcMode_Pure_HitTest )
					{
						ThreadProcWrapper_Worker.CrossThreadMethod_LogTextEvent( System.Drawing.Color.Red, string.Format( "{0:0.00000} MHz: {1} product {2:0.00000} MHz", 
							i64Candidate / 1000000.0, oProductThatCausedHit.m_eType, oProductThatCausedHit.m_i64IntmodProduct / 1000000.0 ) );
						ThreadProcWrapper_Worker.CrossThreadMethod_UpdateHitCounter();
					}
					continue;
				}

				// Accepted: its products with the accepted frequencies join the growing product
				// lists, and candidates too close to it or to any product are pruned.
				DataGlobals.GrowingListOfIMDCompatibleFrequencies.Add( i64Candidate, bIsReserved );
				if( bIsReserved )
				{
					// Marks the reserved entry used, so RefreshRegularFrequencySet keeps it out of
					// NotusedFreqSet.
					SetReservedIsUsed( i64Candidate, true );
				}
				foreach( IntermodProduct oProd in oProducts_2Tx3rd.GetArray() )
				{
					GrowingListOfProducts_2Tx3rd.Add( oProd.m_i64IntmodProduct );
				}
				foreach( IntermodProduct oProd in oProducts_3Tx3rd.GetArray() )
				{
					GrowingListOfProducts_3Tx3rd.Add( oProd.m_i64IntmodProduct );
				}
				foreach( IntermodProduct oProd in oProducts_2Tx5th.GetArray() )
				{
					GrowingListOfProducts_2Tx5th.Add( oProd.m_i64IntmodProduct );
				}
				// Pruning runs after the new products have joined the growing lists, so candidates
				// near them are removed too.
				PruneCandidateSet( i64Candidate, oProducts_2Tx3rd, oProducts_3Tx3rd, oProducts_2Tx5th );
			}

			// The regular set is rebuilt from the compatible list even when the loop ended by
			// abort.
			RefreshRegularFrequencySet( null );
			ThreadProcWrapper_Worker.CrossThreadMessageTo_SendMessageToMainHwnd( InteropDataType.IDT502_UPDATE_GRID_REGULAR_FREQ_SET );

			return DataGlobals.GrowingListOfIMDCompatibleFrequencies.Count();
		}

		/// <summary>
		/// Rebuilds DataGlobals.RegularFreqSet (the channel assignments) from the frequencies of
		/// arrFreqSet, or from the compatible list when it is null, in ascending order. Reserved
		/// frequencies carry their description and conflict flag, and each frequency lists the
		/// channel bands it falls in. Reserved frequencies that were not used go to NotusedFreqSet.
		/// </summary>
		public static void RefreshRegularFrequencySet( ArrayList arrFreqSet )
		{
			// When arrFreqSet is null, the live compatible list is read directly; otherwise a new
			// dictionary of the given frequencies is read, and the compatible list is not touched.
			MyIntDictionary oFreqs = DataGlobals.GrowingListOfIMDCompatibleFrequencies;
			if( null != arrFreqSet )
			{
				oFreqs = new MyIntDictionary();
				foreach( SmartFreq sf in arrFreqSet )
				{
					oFreqs.Add( sf.m_i64FreqHz );
				}
			}
			long[] ai64FreqsHz = oFreqs.GetArray( true );

			DataGlobals.RegularFreqSet.Clear();
			foreach( long i64FreqHz in ai64FreqsHz )
			{
				SmartFreq sf = new SmartFreq();
				sf.m_i64FreqHz = i64FreqHz;
				sf.m_strDescription = "";
				sf.m_bIsReservedFrequency = IsReservedFrequency( i64FreqHz, ref sf.m_strDescription );
				sf.m_bIsReservedConflicted = IsReservedConflicted( i64FreqHz );
				// Band bounds are inclusive; overlapping bands give a frequency several indexes.
				for( int idx = 0; idx < DataGlobals.CountChannelBands; idx++ )
				{
					ChannelBand oBand = DataGlobals.OurChannelBands[idx];
					if( i64FreqHz >= oBand.StartFreqHz && i64FreqHz <= oBand.EndFreqHz )
					{
						sf.m_arrWhichChannelBands.Add( idx );
					}
				}
				DataGlobals.RegularFreqSet.Add( sf );
			}

			// NotusedFreqSet is rebuilt only when it exists. It lists the reserved frequencies
			// whose used flag is false, keeping each one's conflict flag.
			if( null != NotusedFreqSet )
			{
				NotusedFreqSet.Clear();
				foreach( ReservedFreq rf in DataGlobals.ReservedFrequencies )
				{
					if( !rf.bIsUsed )
					{
						SmartFreq sf = new SmartFreq();
						sf.m_i64FreqHz = rf.i64FreqHz;
						sf.m_strDescription = rf.strDescription;
						sf.m_bIsReservedFrequency = true;
						sf.m_bIsReservedConflicted = rf.bIsConflicted;
						NotusedFreqSet.Add( sf );
					}
				}
			}
		}

		/// <summary>
		/// Lists the white-space regions of a live trace (the device worker's path); the rule is
		/// XmlData.CreateListOfWhiteSpaceRegions. Returns the number of regions.
		/// </summary>
		public static int GetWhiteSpaceRegions( ref ArrayList arrWhiteSpaceRegions, int[] aiSignalStrengths_dBm, long[] ai64TraceFrequencies, int iPointsPerTrace, int iWhiteSpaceThreshold )
		{
			return XmlData.CreateListOfWhiteSpaceRegions( aiSignalStrengths_dBm, ai64TraceFrequencies, iPointsPerTrace, iWhiteSpaceThreshold, ref arrWhiteSpaceRegions );
		}

		/// <summary>
		/// True when a trace point above the threshold lies closer than
		/// MIN_DISTANCE_FROM_SPECTRUM_TRACE_PEAK to i64FreqHz, so the frequency is not usable.
		/// </summary>
		private static bool IsNearSpectrumTracePeak( long i64FreqHz, int[] aiSignalStrengths_dBm, long[] ai64TraceFrequencies, int iPointsPerTrace, int iWhiteSpaceThreshold )
		{
			// Only the first iPointsPerTrace points are read, so both arrays need at least that
			// many. Both tests are strict. With a threshold of -80, a point at -75 dBm lying
			// 50,000 Hz away counts if MIN_DISTANCE_FROM_SPECTRUM_TRACE_PEAK were 100,000; a point
			// at exactly -80 dBm never counts.
			for( int idx = 0; idx < iPointsPerTrace; idx++ )
			{
				if( aiSignalStrengths_dBm[idx] > iWhiteSpaceThreshold && Math.Abs( ai64TraceFrequencies[idx] - i64FreqHz ) < MIN_DISTANCE_FROM_SPECTRUM_TRACE_PEAK )
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Drops from DataGlobals.RegularFreqSet every assigned frequency that the trace shows
		/// occupied (see IsNearSpectrumTracePeak). Returns the number left.
		/// </summary>
		public static int ApplySpectrumTraceToFrequencySet( int[] aiSignalStrengths_dBm, long[] ai64TraceFrequencies, int iPointsPerTrace, int iWhiteSpaceThreshold )
		{
			// The survivors are gathered first and the list refilled, keeping their order; the
			// same ArrayList object stays in DataGlobals.
			ArrayList arrClear = new ArrayList();
			foreach( SmartFreq sf in DataGlobals.RegularFreqSet )
			{
				if( !IsNearSpectrumTracePeak( sf.m_i64FreqHz, aiSignalStrengths_dBm, ai64TraceFrequencies, iPointsPerTrace, iWhiteSpaceThreshold ) )
				{
					arrClear.Add( sf );
				}
			}
			DataGlobals.RegularFreqSet.Clear();
			DataGlobals.RegularFreqSet.AddRange( arrClear );
			return DataGlobals.RegularFreqSet.Count;
		}

		/// <summary>
		/// Same rule for CandidateSet: candidates the trace shows occupied are removed. Returns the
		/// number of candidates left.
		/// </summary>
		public static int ApplySpectrumTraceToCandidateSet( int[] aiSignalStrengths_dBm, long[] ai64TraceFrequencies, int iPointsPerTrace, int iWhiteSpaceThreshold )
		{
			// Candidates are read into an array first, then removed from CandidateSet one by one
			// while that array is walked.
			long[] ai64CandidateSet = CandidateSet.GetArray( false );
			foreach( long i64FreqHz in ai64CandidateSet )
			{
				if( IsNearSpectrumTracePeak( i64FreqHz, aiSignalStrengths_dBm, ai64TraceFrequencies, iPointsPerTrace, iWhiteSpaceThreshold ) )
				{
					CandidateSet.Remove( i64FreqHz );
				}
			}
			return CandidateSet.Count();
		}
		#endregion Frequency set generation
	}
}
