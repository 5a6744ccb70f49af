/*
 * Exports the growing list of IMD-compatible frequencies to two text formats and an ASCII XML
 * frequency-set file, and runs the transmitter grid, where a row click edits a frequency's
 * description and a right-click menu copies, cuts or pastes descriptions. The grid handlers follow
 * one path: LookupFrequencyUsingSelectedIndex parses a row's first column into hertz, the value is
 * checked against the inclusive PAWS4400 range, LookupSmartFreqUsingFreqHz finds the matching
 * SmartFreq, the description changes, and the grid is rebuilt. DataGlobals.OurCalcMode decides
 * which lists are searched, written or redrawn: three smart modes use class sets A to D, and any
 * other mode uses RegularFreqSet. The two import buttons set OurCalcMode first, then fill
 * candidates from a chosen file. The static CopiedDescription and BackColor_Saved carry state from
 * one handler to the next.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Collections;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;

namespace TortaLix
{
	public partial class CtlMainIMD : System.Windows.Forms.UserControl
	{
		#region Saving
		/// <summary>
		/// Writes every frequency on one line in MHz with at most three decimals, separated by
		/// commas, with no trailing comma or newline; 470125000, 471500000 and 472000000 Hz become
		/// "470.125,471.5,472". The invariant culture keeps the decimal separator a period, so it
		/// never clashes with the commas.
		/// </summary>
		public void btnSaveToCommaDelimted_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The count and the array are read separately, and the loop runs to the count, so
				// it relies on the array holding at least that many entries.
				int    iSize = CalvaTro.DataGlobals.GrowingListOfIMDCompatibleFrequencies.Count();
				long[] i64CandidateSet = CalvaTro.DataGlobals.GrowingListOfIMDCompatibleFrequencies.GetArray(true);

				SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
				sfd.OverwritePrompt = true;
				sfd.DefaultExt      = "txt";
				sfd.Filter          = "Comma-Delimited Text File|*.txt";
				sfd.Title           = "Save Frequency Set Comma-Delimited Format (*.txt)";

				// Falls back to a DataFiles folder beside the executable and creates it, so the
				// dialog always opens in an existing directory.
				if (Directory.Exists(CalvaTro.DataGlobals.OurDatafilesPath))
				    sfd.InitialDirectory = CalvaTro.DataGlobals.OurDatafilesPath;
				else {
					sfd.InitialDirectory  = Application.StartupPath + "\\DataFiles";
					Directory.CreateDirectory(sfd.InitialDirectory);
				}

				if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					// OverwritePrompt has already asked the user, so the old file is removed and
					// the append-mode writer below starts from an empty file.
					if (File.Exists(sfd.FileName) == true)                                  // Delete existing Result file (user has given us permission)
						File.Delete(sfd.FileName);

					using(StreamWriter sw = new StreamWriter(sfd.FileName, true))
					{
						 for(int i = 0; i < iSize; i++)
						 {
							 // Dividing by 1000000.0 turns hertz into MHz as a double; "#.###"
							 // rounds to three decimals and drops trailing zeros, so 471500000
							 // gives "471.5".
							 string str = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:#.###}", (i64CandidateSet[i] / 1000000.0));
							 sw.Write(str);
							 // The comma goes only between values, so an empty list leaves an
							 // empty file.
							 if (i < (iSize-1))
								 sw.Write(",");

						} //endfor
					    
					} //endusing
					
				} //endif
				
			} //endtry

			catch (System.Exception ex)
			{
				// Any failure, whether in the dialog, the delete or the write, is logged through
				// DbgView and then raises a failed trace assertion.
				CalvaTro.DataGlobals.DbgView_PrintFileAndLineNumber("");
				CalvaTro.DataGlobals.DbgView_Exception(ex.Message.ToString());
				System.Diagnostics.Trace.Assert(false);
			} //endcatch
			
		} //endfunc
		
		/// <summary>
		/// Writes one line per frequency in the .sl2 layout: the value in kHz rounded to a whole
		/// number, then the fixed fields "Intermod,Intermod,N/A"; 470125600 Hz gives
		/// "470126,Intermod,Intermod,N/A".
		/// </summary>
		public void btnSaveShureWWBFormat_Click(object sender, System.EventArgs e)
		{
			try
			{
				int    iSize = CalvaTro.DataGlobals.GrowingListOfIMDCompatibleFrequencies.Count();
				long[] i64CandidateSet = CalvaTro.DataGlobals.GrowingListOfIMDCompatibleFrequencies.GetArray(true);

				SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
				sfd.OverwritePrompt = true;
				sfd.DefaultExt      = "sl2";
				sfd.Filter          = "Shure Wireless Workbench|*.sl2";
				sfd.Title           = "Save Frequency Set in Shure Wireless Workbench Format (*.sl2)";

				if (Directory.Exists(CalvaTro.DataGlobals.OurDatafilesPath))
				    sfd.InitialDirectory = CalvaTro.DataGlobals.OurDatafilesPath;
				else {
					sfd.InitialDirectory  = Application.StartupPath + "\\DataFiles";
					Directory.CreateDirectory(sfd.InitialDirectory);
				}

				if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					if (File.Exists(sfd.FileName) == true)                                  // Delete existing Result file (user has given us permission)
						File.Delete(sfd.FileName);

					using(StreamWriter sw = new StreamWriter(sfd.FileName, true))
					{
					    for(int i = 0; i < iSize; i++)
						{	 
							 // Dividing as doubles keeps the fraction, so "{0:#}" rounds to the
							 // nearest kHz instead of truncating; with no decimal point in the
							 // output, the culture does not change the text.
							 string str = String.Format("{0:#}", ((double)i64CandidateSet[i] / (double)1000.0));
							 sw.WriteLine(str + ",Intermod,Intermod,N/A");

						} //endfor
					    
					} //endusing
					
				} //endif
				
			} //endtry

			catch (System.Exception ex)
			{
				CalvaTro.DataGlobals.DbgView_PrintFileAndLineNumber("");
				CalvaTro.DataGlobals.DbgView_Exception(ex.Message.ToString());
				System.Diagnostics.Trace.Assert(false);
			} //endcatch
			
		} //endfunc
		
		/// <summary>
		/// Writes the current frequency set as PAWS4400 XML and returns true, or returns false
		/// after logging if any step throws. The root imd-frequency-sets holds one frequency-set
		/// with id, start-freq and end-freq, followed by a flat run of freqmhz and description
		/// pairs, one pair per SmartFreq. Start and end arrive in hertz and are written in MHz, so
		/// 470125000 becomes "470.125".
		/// </summary>
		public static bool XmlFile_PAWS4400Format(string strXmlFilename, string strIdDesc, long i64StartFreqHz, long i64EndFreqHz)
		{
			try
			{
				string strStart = String.Format("{0:#.###}", (i64StartFreqHz / 1e6));
				string strEnd   = String.Format("{0:#.###}", (i64EndFreqHz   / 1e6));

				// The writer uses ASCII encoding and does no indenting of its own; each
				// WriteRaw("\r\n") puts one element per line and adds the blank lines around the
				// set.
				XmlTextWriter writer = new XmlTextWriter(strXmlFilename, System.Text.Encoding.ASCII);

				writer.WriteStartDocument();                         writer.WriteRaw("\r\n");
				writer.WriteRaw("\r\n");
				writer.WriteRaw("\r\n");
				writer.WriteStartElement("imd-frequency-sets");      writer.WriteRaw("\r\n");
				writer.WriteRaw("\r\n");
				writer.WriteStartElement("frequency-set");           writer.WriteRaw("\r\n");
				writer.WriteElementString("id", strIdDesc);          writer.WriteRaw("\r\n");
				writer.WriteElementString("start-freq", strStart);   writer.WriteRaw("\r\n");
				writer.WriteElementString("end-freq", strEnd);       writer.WriteRaw("\r\n");

				// Smart modes write class A, then B, C and D in that order; every other mode
				// writes RegularFreqSet alone.
				CalvaTro.CalcMode calcmode = CalvaTro.DataGlobals.OurCalcMode;

				switch (calcmode)
				{
					case CalvaTro.CalcMode.Example2_CompleteSpectrum:
					case CalvaTro.CalcMode.Example3_SmartSpectrum_Sep29:
					case CalvaTro.CalcMode.Example4_SmartSpectrum_Oct6:
						{
							foreach(CalvaTro.SmartFreq sf in CalvaTro.DataGlobals.SmartFreqSet_ClassA)
							{
								// A frequency outside the start/end range raises a failed trace
								// assertion, but the loop goes on and the element is still
								// written.
								if (sf.m_i64FreqHz < i64StartFreqHz || sf.m_i64FreqHz > i64EndFreqHz)
								{
									System.Diagnostics.Trace.Assert(false);
								}

								// Converting to decimal before dividing by 1000000 gives an exact
								// MHz value, so 470125000 Hz becomes "470.125" with no binary
								// rounding.
								string strFreq = String.Format("{0:#.###}", (Convert.ToDecimal(sf.m_i64FreqHz) / 1000000.0M));
								writer.WriteElementString("freqmhz", strFreq);              writer.WriteRaw("\r\n");

								string strDesc = sf.m_strDescription;
								writer.WriteElementString("description", strDesc);          writer.WriteRaw("\r\n");
							} //endfor            
				
							foreach(CalvaTro.SmartFreq sf in CalvaTro.DataGlobals.SmartFreqSet_ClassB)
							{
								if (sf.m_i64FreqHz < i64StartFreqHz || sf.m_i64FreqHz > i64EndFreqHz)
								{
									System.Diagnostics.Trace.Assert(false);
								}

								string strFreq = String.Format("{0:#.###}", (Convert.ToDecimal(sf.m_i64FreqHz) / 1000000.0M));
								writer.WriteElementString("freqmhz", strFreq);              writer.WriteRaw("\r\n");

								string strDesc = sf.m_strDescription;
								writer.WriteElementString("description", strDesc);          writer.WriteRaw("\r\n");
							} //endfor            

							foreach(CalvaTro.SmartFreq sf in CalvaTro.DataGlobals.SmartFreqSet_ClassC)
							{
								if (sf.m_i64FreqHz < i64StartFreqHz || sf.m_i64FreqHz > i64EndFreqHz)
								{
									System.Diagnostics.Trace.Assert(false);
								}

								string strFreq = String.Format("{0:#.###}", (Convert.ToDecimal(sf.m_i64FreqHz) / 1000000.0M));
								writer.WriteElementString("freqmhz", strFreq);              writer.WriteRaw("\r\n");

								string strDesc = sf.m_strDescription;
								writer.WriteElementString("description", strDesc);          writer.WriteRaw("\r\n");
							} //endfor            

							foreach(CalvaTro.SmartFreq sf in CalvaTro.DataGlobals.SmartFreqSet_ClassD)
							{
								if (sf.m_i64FreqHz < i64StartFreqHz || sf.m_i64FreqHz > i64EndFreqHz)
								{
									System.Diagnostics.Trace.Assert(false);
								}

								string strFreq = String.Format("{0:#.###}", (Convert.ToDecimal(sf.m_i64FreqHz) / 1000000.0M));
								writer.WriteElementString("freqmhz", strFreq);              writer.WriteRaw("\r\n");

								string strDesc = sf.m_strDescription;
								writer.WriteElementString("description", strDesc);          writer.WriteRaw("\r\n");
							} //endfor            

						}    //endcase

						break;

					default:
						{
							foreach(CalvaTro.SmartFreq sf in CalvaTro.DataGlobals.RegularFreqSet)
							{
								if (sf.m_i64FreqHz < i64StartFreqHz || sf.m_i64FreqHz > i64EndFreqHz)
								{
									System.Diagnostics.Trace.Assert(false);
								}

								string strFreq = String.Format("{0:#.###}", (Convert.ToDecimal(sf.m_i64FreqHz) / 1000000.0M));
								writer.WriteElementString("freqmhz", strFreq);              writer.WriteRaw("\r\n");

								string strDesc = sf.m_strDescription;
								writer.WriteElementString("description", strDesc);          writer.WriteRaw("\r\n");
							} //endfor            
						}
						break;
				}

				// Closes frequency-set and then the root, in the reverse order they were opened.
				writer.WriteEndElement();                            writer.WriteRaw("\r\n");
				writer.WriteRaw("\r\n");
				writer.WriteEndElement();                            writer.WriteRaw("\r\n");
				writer.WriteRaw("\r\n");

				writer.Flush();
				writer.Close();

			} //endtry
			
			catch (Exception ex)
			{
				CalvaTro.DataGlobals.DbgView_PrintFileAndLineNumber("");
				CalvaTro.DataGlobals.DbgView_Exception(ex.Message.ToString());
				return false;
			} //endcatch

			// Reaching this point means every element was written and the writer was flushed and
			// closed.
			return true;
		} //endfunc

		#endregion Saving

		#region Candidate Frequency Set Support

        /// <summary>
        /// Static, so text taken by Copy or Cut on one row stays ready for Paste on any later menu
        /// click and is shared by every instance of this control.
        /// </summary>
        public static string CopiedDescription
        {
            get
            {
                return m_strCopiedDescription;
            }

            set
            {
                m_strCopiedDescription = value;
            }
        }
        
        /// <summary>
        /// Static holder for the row color saved on a right mouse press, so the mouse release can
        /// put it back.
        /// </summary>
        public static Color BackColor_Saved
        {
            get
            {
                return m_clrBack_Saved;
            }

            set
            {
                m_clrBack_Saved = value;
            }
        }
        
        /// <summary>
        /// Turns a grid row's first column into hertz, or -1 when the row is null, the text does
        /// not split as expected, or anything throws. The text is split on single spaces: with
        /// three tokens the second is the frequency, with four the third; any other count of two or
        /// more returns -1, and fewer than two leaves -1. For "a 470.125 b" the token "470.125"
        /// times 1000000 gives 470125000.
        /// </summary>
        public long LookupFrequencyUsingSelectedIndex(int iSelectedIndex)
		{
			long i64FreqHz = -1;
			string strFreq;

			try
			{
				GridCtrl.GLItem objItem = gridTransmitters.Items[iSelectedIndex];
				if (objItem == null)
				    return i64FreqHz;

				if (objItem.SubItems[0].Text.Length > 0)
				{
					  strFreq = objItem.SubItems[0].Text;

  					  if (strFreq.Length > 0)
					  {
   					        // Every single space splits, so two spaces in a row add an empty token
   					        // and change the count that picks the frequency.
   					        string[] arrStr = strFreq.Split(new Char[] { ' ' });
		                    if (arrStr.Length >= 2)
				            {
  						        if (3 == arrStr.Length)
  							       strFreq = arrStr[1];
								   
  							    else if (4 == arrStr.Length)
								   strFreq = arrStr[2];
								   
								else
								   return -1;
								   
						     	strFreq = strFreq.Trim();
						     	// The decimal product is cast to long, dropping any fraction below
						     	// one hertz.
						     	i64FreqHz = (long)(Convert.ToDecimal(strFreq) * 1000000.0M);
				             } //endif
		             } //endif

				}
			}	 //endtry

			catch (Exception ex)
			{
				// A failed parse or any other exception is logged, raises a failed trace assertion
				// and returns -1, the same value used for a row that cannot be read.
				CalvaTro.DataGlobals.DbgView_PrintFileAndLineNumber("");
				CalvaTro.DataGlobals.DbgView_Exception(ex.Message.ToString());
				System.Diagnostics.Trace.Assert(false);
				
				return -1;
			} //endcatch
			
			return i64FreqHz;
		} //endfunc

		/// <summary>
		/// Finds the SmartFreq whose frequency equals the given hertz exactly, searching only the
		/// lists the current calculation mode uses. In smart modes classes A, B, C and D are
		/// searched in that order, so a frequency present in several classes resolves to the
		/// earliest. Returns null when nothing matches, and callers then skip their edit.
		/// </summary>
		public CalvaTro.SmartFreq LookupSmartFreqUsingFreqHz(long i64FreqHz)
		{
			CalvaTro.CalcMode calcmode = CalvaTro.DataGlobals.OurCalcMode;

			switch (calcmode)
			{
				case CalvaTro.CalcMode.Example2_CompleteSpectrum:
				case CalvaTro.CalcMode.Example3_SmartSpectrum_Sep29:
				case CalvaTro.CalcMode.Example4_SmartSpectrum_Oct6:
					{
						foreach(CalvaTro.SmartFreq sf in CalvaTro.DataGlobals.SmartFreqSet_ClassA)
						{
						    if (i64FreqHz == sf.m_i64FreqHz)
								return sf;
						} //endfor            
						
						foreach(CalvaTro.SmartFreq sf in CalvaTro.DataGlobals.SmartFreqSet_ClassB)
						{
						    if (i64FreqHz == sf.m_i64FreqHz)
								return sf;
						} //endfor            

						foreach(CalvaTro.SmartFreq sf in CalvaTro.DataGlobals.SmartFreqSet_ClassC)
						{
						    if (i64FreqHz == sf.m_i64FreqHz)
								return sf;
						} //endfor            

						foreach(CalvaTro.SmartFreq sf in CalvaTro.DataGlobals.SmartFreqSet_ClassD)
						{
						    if (i64FreqHz == sf.m_i64FreqHz)
								return sf;
						} //endfor            

					}
                    break;

				default:
					{
						foreach(CalvaTro.SmartFreq sf in CalvaTro.DataGlobals.RegularFreqSet)
						{
						    if (i64FreqHz == sf.m_i64FreqHz)
								return sf;

						} //endfor            
					}
					break;
			}

			return null;
		} //endfunc

		/// <summary>
		/// Blanks the description of the first SmartFreq that matches the frequency, searched in
		/// the same list order as LookupSmartFreqUsingFreqHz, and returns true; false means no list
		/// held it. The matching list goes to RemoveSmartElemFromFreqSet, then the same object,
		/// with an empty description, is added back at the end of that list.
		/// </summary>
		public bool ClearSmartFreqDescriptionUsingFreqHz(long i64FreqHz)
		{
			ArrayList objSmartFreqSet = null;

			CalvaTro.CalcMode calcmode = CalvaTro.DataGlobals.OurCalcMode;

			switch (calcmode)
			{
				case CalvaTro.CalcMode.Example2_CompleteSpectrum:
				case CalvaTro.CalcMode.Example3_SmartSpectrum_Sep29:
				case CalvaTro.CalcMode.Example4_SmartSpectrum_Oct6:
					{
						foreach(CalvaTro.SmartFreq sf in CalvaTro.DataGlobals.SmartFreqSet_ClassA)
						{
						    if (i64FreqHz == sf.m_i64FreqHz)
							{
                                objSmartFreqSet = CalvaTro.DataGlobals.SmartFreqSet_ClassA;

								RemoveSmartElemFromFreqSet(i64FreqHz, ref objSmartFreqSet);
  		                        sf.m_strDescription = "";
							    // Add changes the list this foreach is walking, so the method must
							    // return at once; stepping the ArrayList enumerator again after
							    // Add would throw.
							    CalvaTro.DataGlobals.SmartFreqSet_ClassA.Add(sf);
								return true;
							}
						} //endfor            
						
						foreach(CalvaTro.SmartFreq sf in CalvaTro.DataGlobals.SmartFreqSet_ClassB)
						{
						    if (i64FreqHz == sf.m_i64FreqHz)
							{
                                objSmartFreqSet = CalvaTro.DataGlobals.SmartFreqSet_ClassB;

								RemoveSmartElemFromFreqSet(i64FreqHz, ref objSmartFreqSet);
  		                        sf.m_strDescription = "";
							    CalvaTro.DataGlobals.SmartFreqSet_ClassB.Add(sf);
								return true;
							}
						} //endfor            

						foreach(CalvaTro.SmartFreq sf in CalvaTro.DataGlobals.SmartFreqSet_ClassC)
						{
						    if (i64FreqHz == sf.m_i64FreqHz)
							{
                                objSmartFreqSet = CalvaTro.DataGlobals.SmartFreqSet_ClassC;

								RemoveSmartElemFromFreqSet(i64FreqHz, ref objSmartFreqSet);
  		                        sf.m_strDescription = "";
							    CalvaTro.DataGlobals.SmartFreqSet_ClassC.Add(sf);
								return true;
							}
						} //endfor            

						foreach(CalvaTro.SmartFreq sf in CalvaTro.DataGlobals.SmartFreqSet_ClassD)
						{
						    if (i64FreqHz == sf.m_i64FreqHz)
							{
                                objSmartFreqSet = CalvaTro.DataGlobals.SmartFreqSet_ClassD;

								RemoveSmartElemFromFreqSet(i64FreqHz, ref objSmartFreqSet);
  		                        sf.m_strDescription = "";
							    CalvaTro.DataGlobals.SmartFreqSet_ClassD.Add(sf);
								return true;
							}
						} //endfor            

					}
                    break;

				default:
					{
						foreach(CalvaTro.SmartFreq sf in CalvaTro.DataGlobals.RegularFreqSet)
						{
						    if (i64FreqHz == sf.m_i64FreqHz)
							{
                                // The regular set follows the same remove, blank and re-add
                                // sequence and returns before the enumerator moves again.
                                objSmartFreqSet = CalvaTro.DataGlobals.RegularFreqSet;

								RemoveSmartElemFromFreqSet(i64FreqHz, ref objSmartFreqSet);
  		                        sf.m_strDescription = "";
							    CalvaTro.DataGlobals.RegularFreqSet.Add(sf);
								return true;
							}

						} //endfor            
					}
					break;
			}


			return false;
		}
		
		#endregion

		#region Events
		
		/// <summary>
		/// Opens the description dialog for the clicked row, then rebuilds the grid. The row is
		/// tinted light salmon while the modal dialog is open, and the finally block puts back the
		/// color saved beforehand. Clicks are ignored while the generator runs.
		/// </summary>
		private void gridTransmitters_SelectedIndexChanged(object source, GridCtrl.ClickEventArgs e) 
		{
			int iSelectedIndex = e.ItemIndex;
			
			System.Drawing.Color clrItembackColorSaved = System.Drawing.Color.White;
			
			if (iSelectedIndex >= gridTransmitters.Items.Count)
			    return;

			clrItembackColorSaved = gridTransmitters.Items[iSelectedIndex].BackColor;

			// This return comes before the try, so the finally block does not run; no row has been
			// tinted yet, so nothing needs restoring.
			if (IsGeneratorRunning)         // Inhibits Item selection while graph is running
					return;

			try
			{
				gridTransmitters.Items[iSelectedIndex].BackColor = System.Drawing.Color.LightSalmon;
			    this.gridTransmitters.Refresh();

				// Only a frequency inside the inclusive PAWS4400 range goes on to the SmartFreq
				// lookup and the dialog.
				long i64FreqHz = LookupFrequencyUsingSelectedIndex(iSelectedIndex);
				if (i64FreqHz >= CalvaTro.DataGlobals.PAWS4400_MIN_FREQ && i64FreqHz <= CalvaTro.DataGlobals.PAWS4400_MAX_FREQ)
				{
						CalvaTro.SmartFreq sf = LookupSmartFreqUsingFreqHz(i64FreqHz);
						if (sf != null)
						{
							CalvaTro.CalcMode calcmode = CalvaTro.DataGlobals.OurCalcMode;

							switch (calcmode)
							{
								case CalvaTro.CalcMode.Example2_CompleteSpectrum:
								case CalvaTro.CalcMode.Example3_SmartSpectrum_Sep29:
								case CalvaTro.CalcMode.Example4_SmartSpectrum_Oct6:
									{
										frmEnterDescription dlg = new frmEnterDescription(sf);
										// The dialog is modal, so the grid is rebuilt only after
										// the user closes it and then shows the edited
										// description.
										dlg.ShowDialog();
										  
										// The grid is redrawn from the smart sets; when
										// NotusedFreqSet has entries, two blank lines, a "Not
										// Used:" heading and those frequencies follow.
										ChartsNAN.TransmittersGrid.UpdateGridSmartFrequencySet(gridTransmitters, false);

										if (NotusedFreqSet.Count > 0)
										{
											ChartsNAN.TransmittersGrid.AppendLine(gridTransmitters, "");
											ChartsNAN.TransmittersGrid.AppendLine(gridTransmitters, "");
											ChartsNAN.TransmittersGrid.AppendLine(gridTransmitters, "Not Used:");
											ChartsNAN.TransmittersGrid.UpdateGridRegularFrequencySet(gridTransmitters, NotusedFreqSet, true);
										}										
									}
									break;

								default:
									{
										frmEnterDescription dlg = new frmEnterDescription(sf);
										dlg.ShowDialog();
										  
									    // Outside the smart modes the grid is rebuilt from
									    // RegularFreqSet, with the same Not Used section appended.
									    ChartsNAN.TransmittersGrid.UpdateGridRegularFrequencySet(gridTransmitters, CalvaTro.DataGlobals.RegularFreqSet, false);

										if (NotusedFreqSet.Count > 0)
										{
											ChartsNAN.TransmittersGrid.AppendLine(gridTransmitters, "");
											ChartsNAN.TransmittersGrid.AppendLine(gridTransmitters, "");
											ChartsNAN.TransmittersGrid.AppendLine(gridTransmitters, "Not Used:");
											ChartsNAN.TransmittersGrid.UpdateGridRegularFrequencySet(gridTransmitters, NotusedFreqSet, true);
										}										
									}
									break;
							}	
						} //endif

				} //endif
			} //endtry
			
			catch(Exception ex)
			{
				CalvaTro.DataGlobals.DbgView_PrintFileAndLineNumber("");
				CalvaTro.DataGlobals.DbgView_Exception(ex.Message.ToString());
			}
			finally
			{
				// The grid was rebuilt above, so the index is checked again before the saved color
				// goes onto the row now at that position.
				if (iSelectedIndex >= 0 && iSelectedIndex < gridTransmitters.Items.Count)
				    gridTransmitters.Items[iSelectedIndex].BackColor = clrItembackColorSaved;

				this.gridTransmitters.Refresh();
			} //endfinally
			
        } //endfunc

		private void mnuCopy_Click(object sender, System.EventArgs e)
		{
			// MouseSelectedIndex is range-checked here, since a menu click can land off any row.
			int iSelectedIndex = this.gridTransmitters.MouseSelectedIndex;
			if (iSelectedIndex < 0 || iSelectedIndex >= gridTransmitters.Items.Count)
			    return;

			// Column 2's text is kept in CopiedDescription for a later Paste.
			CopiedDescription = gridTransmitters.Items[iSelectedIndex].SubItems[2].Text;
		}

		/// <summary>
		/// Keeps the row's column 2 text like Copy, passes the row's frequency to
		/// RemoveFromReserveds, then blanks the description on the matching SmartFreq and redraws
		/// the grid.
		/// </summary>
		private void mnuCut_Click(object sender, System.EventArgs e)
		{
			int iSelectedIndex = gridTransmitters.MouseSelectedIndex;
			if (iSelectedIndex < 0 || iSelectedIndex >= gridTransmitters.Items.Count)
			    return;

			CopiedDescription = gridTransmitters.Items[iSelectedIndex].SubItems[2].Text;

			try
			{
				long i64FreqHz = LookupFrequencyUsingSelectedIndex(iSelectedIndex);
				if (i64FreqHz >= CalvaTro.DataGlobals.PAWS4400_MIN_FREQ && i64FreqHz <= CalvaTro.DataGlobals.PAWS4400_MAX_FREQ)
				{
						// This runs before the SmartFreq lookup, so it happens for any in-range
						// frequency even when no SmartFreq matches.
						RemoveFromReserveds(i64FreqHz);

						CalvaTro.SmartFreq sf = LookupSmartFreqUsingFreqHz(i64FreqHz);
						if (sf != null)
						{
							CalvaTro.CalcMode calcmode = CalvaTro.DataGlobals.OurCalcMode;

							switch (calcmode)
							{
								case CalvaTro.CalcMode.Example2_CompleteSpectrum:
								case CalvaTro.CalcMode.Example3_SmartSpectrum_Sep29:
								case CalvaTro.CalcMode.Example4_SmartSpectrum_Oct6:
									{
										// The dialog object is created only to call
										// ApplyNewDescription and is never shown, so the
										// description is cleared without asking the user.
										frmEnterDescription dlg = new frmEnterDescription(sf);
										dlg.ApplyNewDescription("");
										ChartsNAN.TransmittersGrid.UpdateGridSmartFrequencySet(gridTransmitters, false);

										if (NotusedFreqSet.Count > 0)
										{
											ChartsNAN.TransmittersGrid.AppendLine(gridTransmitters, "");
											ChartsNAN.TransmittersGrid.AppendLine(gridTransmitters, "");
											ChartsNAN.TransmittersGrid.AppendLine(gridTransmitters, "Not Used:");
											ChartsNAN.TransmittersGrid.UpdateGridRegularFrequencySet(gridTransmitters, NotusedFreqSet, true);
										}										
									}

									break;

								default:
									{
										frmEnterDescription dlg = new frmEnterDescription(sf);
										dlg.ApplyNewDescription("");
									    ChartsNAN.TransmittersGrid.UpdateGridRegularFrequencySet(gridTransmitters, CalvaTro.DataGlobals.RegularFreqSet, false);

										if (NotusedFreqSet.Count > 0)
										{
											ChartsNAN.TransmittersGrid.AppendLine(gridTransmitters, "");
											ChartsNAN.TransmittersGrid.AppendLine(gridTransmitters, "");
											ChartsNAN.TransmittersGrid.AppendLine(gridTransmitters, "Not Used:");
											ChartsNAN.TransmittersGrid.UpdateGridRegularFrequencySet(gridTransmitters, NotusedFreqSet, true);
										}										
									}
									break;
							}	
						} //endif

				} //endif
			} //endtry
			
			catch(Exception ex)
			{
				CalvaTro.DataGlobals.DbgView_PrintFileAndLineNumber("");
				CalvaTro.DataGlobals.DbgView_Exception(ex.Message.ToString());
				System.Diagnostics.Trace.Assert(false);
			}
		}

		/// <summary>
		/// Applies CopiedDescription to the SmartFreq under the mouse and redraws the grid. The
		/// index goes to LookupFrequencyUsingSelectedIndex without a range check; that method
		/// returns -1 for a null row or after catching an exception.
		/// </summary>
		private void mnuPaste_Click(object sender, System.EventArgs e)
		{
			int iSelectedIndex = this.gridTransmitters.MouseSelectedIndex;

			try
			{
				long i64FreqHz = LookupFrequencyUsingSelectedIndex(iSelectedIndex);
				if (i64FreqHz >= CalvaTro.DataGlobals.PAWS4400_MIN_FREQ && i64FreqHz <= CalvaTro.DataGlobals.PAWS4400_MAX_FREQ)
				{				        
						CalvaTro.SmartFreq sf = LookupSmartFreqUsingFreqHz(i64FreqHz);
						if (sf != null)
						{
							CalvaTro.CalcMode calcmode = CalvaTro.DataGlobals.OurCalcMode;

							switch (calcmode)
							{
								case CalvaTro.CalcMode.Example2_CompleteSpectrum:
								case CalvaTro.CalcMode.Example3_SmartSpectrum_Sep29:
								case CalvaTro.CalcMode.Example4_SmartSpectrum_Oct6:
									{
										frmEnterDescription dlg = new frmEnterDescription(sf);
										// Pasting reuses the text kept since the last Copy or Cut,
										// so one description can be pasted onto several rows.
										dlg.ApplyNewDescription(CopiedDescription);
										ChartsNAN.TransmittersGrid.UpdateGridSmartFrequencySet(gridTransmitters, false);

										if (NotusedFreqSet.Count > 0)
										{
											ChartsNAN.TransmittersGrid.AppendLine(gridTransmitters, "");
											ChartsNAN.TransmittersGrid.AppendLine(gridTransmitters, "");
											ChartsNAN.TransmittersGrid.AppendLine(gridTransmitters, "Not Used:");
											ChartsNAN.TransmittersGrid.UpdateGridRegularFrequencySet(gridTransmitters, NotusedFreqSet, true);
										}										
									}

									break;

								default:
									{
										frmEnterDescription dlg = new frmEnterDescription(sf);
										dlg.ApplyNewDescription(CopiedDescription);
									    ChartsNAN.TransmittersGrid.UpdateGridRegularFrequencySet(gridTransmitters, CalvaTro.DataGlobals.RegularFreqSet, false);

										if (NotusedFreqSet.Count > 0)
										{
											ChartsNAN.TransmittersGrid.AppendLine(gridTransmitters, "");
											ChartsNAN.TransmittersGrid.AppendLine(gridTransmitters, "");
											ChartsNAN.TransmittersGrid.AppendLine(gridTransmitters, "Not Used:");
											ChartsNAN.TransmittersGrid.UpdateGridRegularFrequencySet(gridTransmitters, NotusedFreqSet, true);
										}										
									}
									break;
							}	
						} //endif

				} //endif
			} //endtry
			
			catch(Exception ex)
			{
				CalvaTro.DataGlobals.DbgView_PrintFileAndLineNumber("");
				CalvaTro.DataGlobals.DbgView_Exception(ex.Message.ToString());
				System.Diagnostics.Trace.Assert(false);
			}
		}

		/// <summary>
		/// On a right press, tints the row under the mouse after saving its color in
		/// BackColor_Saved, and gives the grid a fresh ContextMenuStrip whose Copy, Cut and Paste
		/// items call the handlers above. A new menu is built on every right press. Presses are
		/// ignored while the generator runs.
		/// </summary>
		private void gridTransmitters_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (IsGeneratorRunning)      // Inhibits Copy/Paste during mouse-over during Graph Painting
					return;

			if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				int iSelectedIndex = gridTransmitters.MouseSelectedIndex;

				if (iSelectedIndex >= 0 && iSelectedIndex < gridTransmitters.Items.Count)
				{
				    // The saved color is static; MouseUp restores it on the row that is under the
				    // mouse at release.
				    BackColor_Saved = gridTransmitters.Items[iSelectedIndex].BackColor;
				    gridTransmitters.Items[iSelectedIndex].BackColor = System.Drawing.Color.LightSalmon;
				    this.gridTransmitters.Refresh();
				}

			    this.gridTransmitters.ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
			    ToolStripMenuItem Copy  = new ToolStripMenuItem("Copy Description");
			    ToolStripMenuItem Cut   = new ToolStripMenuItem("Cut Description");
			    ToolStripMenuItem Paste = new ToolStripMenuItem("Paste Description");
                
			    Copy.Click  += new System.EventHandler(this.mnuCopy_Click);
			    Cut.Click   += new System.EventHandler(this.mnuCut_Click);
			    Paste.Click += new System.EventHandler(this.mnuPaste_Click);

			    this.gridTransmitters.ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { 
                    Copy, Cut, Paste});

			} //endif
		}

		/// <summary>
		/// Shows the menu built on MouseDown and puts back the saved row color. The row index is
		/// read again from the current mouse position instead of being reused from MouseDown.
		/// </summary>
		private void gridTransmitters_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
			    // Covers the case where no menu has been assigned to the grid yet.
			    if (this.gridTransmitters.ContextMenuStrip != null)
			        this.gridTransmitters.ContextMenuStrip.Show();

				int iSelectedIndex = gridTransmitters.MouseSelectedIndex;

				if (iSelectedIndex >= 0 && iSelectedIndex < gridTransmitters.Items.Count)
				    gridTransmitters.Items[iSelectedIndex].BackColor = BackColor_Saved;

    			this.gridTransmitters.Refresh();

			} //endif
		}
		
		/// <summary>
		/// Switches to the regular-spectrum calculation mode, resets the chart and labels, then
		/// asks for an XML or CSV spectrum trace and fills the candidate frequencies from it. The
		/// mode change and chart reset happen before the dialog, so they stay in effect even if the
		/// user cancels.
		/// </summary>
		private void btnImportSpectrumTrace_Click(object sender, System.EventArgs e)
		{
			CalvaTro.DataGlobals.OurCalcMode = CalvaTro.CalcMode.Example1_RegularSpectrum;

			OurCharts.GetIntermodSpectrum.InitExample1("Intermodulation-Compatible Frequencies (Frequency Set)", "");

			this.lblImportedXmlFilename.Text = "                                                   ";
			this.lblSpectrumTraceFilename.Text = "";
			this.lblSpectrumTraceFilename2.Text = "";

			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.Filter = "PAWS440 Spectrum Trace XML Files (*.xml)|*.xml|TTI Spectrum Trace CSV Files (*.csv)|*.csv";
			openFileDialog1.Title = "Select A Spectrum Trace File (*.xml or *.csv)";	
			
			if (Directory.Exists(CalvaTro.DataGlobals.OurDatafilesPath))
				openFileDialog1.InitialDirectory = CalvaTro.DataGlobals.OurDatafilesPath;
			else {
					openFileDialog1.InitialDirectory  = Application.StartupPath + "\\DataFiles";
					Directory.CreateDirectory(openFileDialog1.InitialDirectory);
			}

			// FilterIndex counts from 1, so this preselects the XML filter.
			openFileDialog1.FilterIndex = 1;
			openFileDialog1.RestoreDirectory = true;
			openFileDialog1.CheckPathExists = true;
			openFileDialog1.AddExtension = true;
			openFileDialog1.ValidateNames = true;

			if(DialogResult.OK == openFileDialog1.ShowDialog())
			{
				ImportedSpectrumTraceCsvFile = openFileDialog1.FileName;

				try
				{
					if(File.Exists(ImportedSpectrumTraceCsvFile) == true)
					{				
					    // The labels show only the file name: the path is split on backslashes and
					    // the last part is kept.
					    string[] arrBuf = ImportedSpectrumTraceCsvFile.Split(new Char[] { '\\' }); 					
						this.lblSpectrumTraceFilename.Text = Path.GetFileName(arrBuf[arrBuf.Length - 1]);
						this.lblSpectrumTraceFilename2.Text = Path.GetFileName(arrBuf[arrBuf.Length - 1]);
						
						// The local white-space threshold is switched off before the trace is
						// processed.
						UseLocalWhiteSpaceThreshold = false;
					    PopulateCandidates_FromSpectrumTrace(ImportedSpectrumTraceCsvFile);
					    
						// START_FREQ_HZ and END_FREQ_HZ are read after the import and shown in MHz
						// on both label pairs, converted through decimal so the value stays exact.
						this.lblTraceImportStartFreqMHz.Text = (Convert.ToDecimal(START_FREQ_HZ) / 1000000.0M).ToString();
						this.lblTraceImportEndFreqMHz.Text   = (Convert.ToDecimal(END_FREQ_HZ) / 1000000.0M).ToString();

						this.lblTraceImportStartFreqMHz2.Text = (Convert.ToDecimal(START_FREQ_HZ) / 1000000.0M).ToString();
						this.lblTraceImportEndFreqMHz2.Text   = (Convert.ToDecimal(END_FREQ_HZ) / 1000000.0M).ToString();

			    	    IsGeneratorRunning = false;
   					    ThreadProcWrapper_Worker.CrossThreadMethod_SetControlStates();

    				} //endif
			    } //endtry
			    
			    catch(Exception ex)
			    {
					// Any exception from processing the chosen file ends here in a warning box
					// that gives the exception message first, then the file name.
					MessageBox.Show(ex.Message.ToString() + "...\n\n"              + 
						            "No application is associated with the specified file for this operation ("
									+ ImportedSpectrumTraceCsvFile + ")."          , "ERROR -- XML Frequency Set File", 
									MessageBoxButtons.OK, MessageBoxIcon.Warning);
			    } //endcatch
			
			} //endif
		} //endfunc
	
		/// <summary>
		/// Switches to the XML frequency-set mode and clears the log and the imported-file label.
		/// Once a chosen file exists, it empties the growing list of compatible frequencies, zeroes
		/// the hit counter and its text box, then loads candidates from the file. The list cleared
		/// here is the one both save buttons export.
		/// </summary>
		private void btnImportFrequencySetPAWS4400Xml_Click(object sender, System.EventArgs e)
		{
			CalvaTro.DataGlobals.OurCalcMode = CalvaTro.CalcMode.Example1_FrequencySetXml;

			OurCharts.GetIntermodSpectrum.InitExample1("Intermodulation-Compatible Frequencies (Frequency Set)", "");

			LogTextBox.Clear();
			this.lblImportedXmlFilename.Text = "                                                   ";
				
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.Filter = "XML Files|*.xml";
			openFileDialog1.Title = "Select An XML Frequency Set File (*.xml)";	

			if (Directory.Exists(CalvaTro.DataGlobals.OurDatafilesPath))
				openFileDialog1.InitialDirectory = CalvaTro.DataGlobals.OurDatafilesPath;
			else {
					openFileDialog1.InitialDirectory  = Application.StartupPath + "\\DataFiles";
					Directory.CreateDirectory(openFileDialog1.InitialDirectory);
			}
			
			
			openFileDialog1.FilterIndex = 1;
			openFileDialog1.RestoreDirectory = true;
			openFileDialog1.CheckPathExists = true;
			openFileDialog1.AddExtension = true;
			openFileDialog1.ValidateNames = true;

			if(DialogResult.OK == openFileDialog1.ShowDialog())
			{
				ImportedPAWS4400XmlFile = openFileDialog1.FileName;

				try
				{
					if(File.Exists(ImportedPAWS4400XmlFile) == true)                  // Is there a valid PAWS4400 Frequency Set file?
					{				
						// The reset happens only after an existing file is picked, so cancelling
						// keeps the previous results.
						CalvaTro.DataGlobals.GrowingListOfIMDCompatibleFrequencies.Clear();
						HitCounter = 0;
						CountHitsDetectedTextBox.Text = "0";

					    string[] arrBuf = ImportedPAWS4400XmlFile.Split(new Char[] { '\\' });					
						this.lblImportedXmlFilename.Text = Path.GetFileName(arrBuf[arrBuf.Length - 1]);

					    PopulateCandidates_FromPAWS4400XmlFile(ImportedPAWS4400XmlFile);
    
	    	    		IsGeneratorRunning = false;
   						ThreadProcWrapper_Worker.CrossThreadMethod_SetControlStates();

    				} //endif
			    } //endtry
			    
			    catch(Exception ex)
			    {
					MessageBox.Show(ex.Message.ToString() + "...\n\n"              + 
						            "No application is associated with the specified file for this operation ("
									+ ImportedPAWS4400XmlFile + ")."               , "ERROR -- XML Frequency Set File", 
									MessageBoxButtons.OK, MessageBoxIcon.Warning);
			    } //endcatch
			
			} //endif
		} //endfunc
	
		#endregion
	} //endclass
} //endnamespace
