/*
 * Checks an assembler source that has already been parsed into the DASM line list, then turns it
 * into NEW_DASM, a table laid out in memory order with one entry per placed instruction or data
 * byte. Problems are reported through message boxes. LABEL_CHECK reads only DASM. It checks label
 * references, unused and duplicate labels, and the pairing and contents of :DATA: … :END DATA:
 * blocks. GET_NEW_DASM places every line at an address counted from the :START ADDRESS: values,
 * drops empty slots, replaces label operands with addresses, then checks for overlap, address
 * range, absolute targets and branch distance, and fills in relative offsets. Both methods return
 * false at the first blocking problem after moving the caret in ASSEMBLER_IMPORT_DOCUMENT, whose
 * line numbers are treated as matching DASM indexes; IGNORE_WARNINGS turns off the YES/NO warnings
 * but never the errors.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace ORAO_BASKET
{
  public partial class MainForm : System.Windows.Forms.Form
  {
    #region :   M A I N   F O R M : Private local methods

        #region :   M A I N   F O R M : Local method LABEL_CHECK - Label checker

        /// <summary>
        /// Runs six checks in a fixed order and returns true only when all of them pass. At the
        /// first failure it shows that check's message, puts the caret on the offending document
        /// line and returns false straight away, so only one problem is reported per call.
        /// </summary>
        private bool LABEL_CHECK()
        {
          Boolean e = true;

          // m follows the DASM index of the current foreach element and doubles as the document
          // line number; n counts how often a label occurs in the duplicate check.
          int m = 0, n = 0;

          //Checking for missing LABEL references

          foreach (Disassembly L in DASM)
          {
            // e is reset for every line, so a line whose operand is not a label reference passes
            // without a search.
            e = true;
            // Only operand values whose first character is ':' count as label references; the
            // empty test comes first so indexing [0] never runs on an empty string.
            if ((L.Operand_ADDRESS_Value != string.Empty) && (L.Operand_ADDRESS_Value[0] == ':'))
            {
              e = false;
              // This is a linear search over all lines, so the check is quadratic in the line
              // count. A reference matches only a Label string that is equal character for
              // character, both colons included.
              foreach (Disassembly L1 in DASM)
              {
                if (L1.Label == L.Operand_ADDRESS_Value)
                {
                  e = true;
                  break;
                }
              }
            }
            if (e == false)
            {
              MessageBox.Show(
                                             "   Missing LABEL error.   " +
                 "\n\n" + "   Label reference " + L.Operand_ADDRESS_Value + " is missing.   ",
                                             " Syntax Error !",
                                             MessageBoxButtons.OK,
                                             MessageBoxIcon.Error
                                            );

              // The caret goes to the end of the offending line. m equals the position of L in
              // DASM because m is advanced for every line that passes and the method returns on
              // the first failure.
              ASSEMBLER_IMPORT_DOCUMENT.SelectionStart = ASSEMBLER_IMPORT_DOCUMENT.GetFirstCharIndexFromLine(m) + ASSEMBLER_IMPORT_DOCUMENT.Lines[m].Length;
              ASSEMBLER_IMPORT_DOCUMENT.Select();
              return e;
            }
            else
            {
              m++;
            }
          }


          //Checking for unused LABELs

          e = true;
          m = 0;
          foreach (Disassembly L in DASM)
          {
            e = true;
            // These reserved labels, and the labels that close a :DATA: block, mark placement and
            // program bounds and are never referenced as operands, so they are left out of the
            // unused-label check.
            if ((L.Label != string.Empty) && (L.Label != ":START ADDRESS:") && (L.Label != ":START:") && (L.Label != ":END:") && !L.Label.StartsWith(":END DATA"))
            {
              // A label counts as used when any line's Operand_ADDRESS_Value equals it. Labels
              // that open a :DATA block are not excluded, so a data block that is never referenced
              // raises this warning too.
              e = false;
              foreach (Disassembly L1 in DASM)
              {
                if (L1.Operand_ADDRESS_Value == L.Label)
                {
                  e = true;
                  break;
                }
              }
            }

            if (e == false)
            {
              // With IGNORE_WARNINGS checked, unused labels are accepted without a prompt.
              if (IGNORE_WARNINGS.Checked == false)
              {
                DialogResult U = MessageBox.Show(
                                                 "   Unused LABEL warning.   " +
                       "\n\n" + "   Label " + L.Label + " is not referenced anywhere in program.   " +
                       "\n\n" + "   To ignore warning click YES.   " +
                       "\n\n" + "   To correct error click NO.   " +
                       "\n\n",
                                                 " Warning !",
                                                 MessageBoxButtons.YesNo,
                                                 MessageBoxIcon.Warning
                                                );

                // YES moves on to the next label. NO puts the caret at the start of the unused
                // label's line and returns false.
                if (U == DialogResult.No)
                {
                  ASSEMBLER_IMPORT_DOCUMENT.SelectionStart = ASSEMBLER_IMPORT_DOCUMENT.GetFirstCharIndexFromLine(m);
                  ASSEMBLER_IMPORT_DOCUMENT.Select();
                  return e;
                }
              }
            }

            // m advances on every path through this loop, so it stays equal to the DASM index of
            // L.
            m++;
          }

          //Checking for same LABEL values

          e = true;
          m = 0;
          foreach (Disassembly L in DASM)
          {
            e = true;
            // n is reset only for labelled lines. An unlabelled line keeps the previous count,
            // which is at most 1 here because any larger count has already returned.
            if (L.Label != string.Empty)
            {
              n = 0;
              foreach (Disassembly L1 in DASM)
              {
                if (L1.Label == L.Label)
                {
                  // :START ADDRESS: may appear many times, so two of them clash only when their
                  // operand addresses also match; every other label clashes on its name alone. A
                  // line always matches itself, so n is at least 1 for a labelled line.
                  if ((L1.Label == ":START ADDRESS:") && (L1.Operand_ADDRESS_Value == L.Operand_ADDRESS_Value))
                  {
                    n++;
                  }
                  else
                  {
                    if (L1.Label != ":START ADDRESS:")
                    {
                      n++;
                    }
                  }
                }
              }
            }

            if (n > 1)
            {
              // n becomes the number of other copies: three lines labelled :LOOP: give n = 3, and
              // the message reports 2 duplicates.
              n--;

              if (L.Label == ":START ADDRESS:")
              {
                MessageBox.Show(
                                               "   Same :START ADDRESS: VALUE error.   " +
                   "\n\n" + "   Label " + L.Label + " " + L.Operand_ADDRESS_Value + " has " + n + " duplicate inside program code.   " +
                   "\n\n",
                                               " Logical Error !",
                                               MessageBoxButtons.OK,
                                               MessageBoxIcon.Warning
                                              );
              }
              else
              {
                MessageBox.Show(
                                               "   Duplicate LABEL error.   " +
                   "\n\n" + "   Label " + L.Label + " has " + n + " duplicate inside program code.   " +
                   "\n\n",
                                               " Logical Error !",
                                               MessageBoxButtons.OK,
                                               MessageBoxIcon.Warning
                                              );
              }

              // The caret goes to the first copy, because the outer scan reaches it before any
              // later duplicate.
              ASSEMBLER_IMPORT_DOCUMENT.SelectionStart = ASSEMBLER_IMPORT_DOCUMENT.GetFirstCharIndexFromLine(m);
              ASSEMBLER_IMPORT_DOCUMENT.Select();
              e = false;
              return e;
            }

            m++;
          }
          // Checking for :END? DATA: : :?DATA: : labels

          e = true;
          // Pairs each label starting with :DATA with the closing label built by dropping its
          // leading colon and prefixing ":END ", so :DATA1: must be closed by :END DATA1:.
          for (int L = 0; L < DASM.Count(); L++)
          {
            e = true;
            if (DASM[L].Label.StartsWith(":DATA"))
            {
              e = false;
              // The pre-increment moves the outer index past the opening line, so from here on the
              // opener is DASM[L - 1]. On a match L is set to the closing line and the outer loop
              // resumes after the block, so lines inside a paired block are never tested as
              // openers or closers.
              for (int L1 = ++L; L1 < DASM.Count(); L1++)
              {
                if (DASM[L1].Label == ":END " + DASM[L - 1].Label.Remove(0, 1))
                {
                  e = true;
                  L = L1;
                  break;
                }
                else
                {
                  // Meeting the same opening label again before its closing label stops the search
                  // and counts as an unclosed block.
                  if (DASM[L1].Label == DASM[L - 1].Label)
                  {
                    e = false;
                    break;
                  }
                }
              }

              // Also reached when the opener is the last line, because the inner loop then does
              // not run and e stays false.
              if (e == false)
              {
                MessageBox.Show(
                                             "   Missing :END DATA: LABEL error.   " +
                   "\n\n" + "   Label " + DASM[L - 1].Label + " has no coresponding   " +
                   "\n\n" + "   :END " + DASM[L - 1].Label.Remove(0, 1) + " label anywhere in program.   ",
                                             " Syntax Error !",
                                             MessageBoxButtons.OK,
                                             MessageBoxIcon.Warning
                                            );

                ASSEMBLER_IMPORT_DOCUMENT.SelectionStart = ASSEMBLER_IMPORT_DOCUMENT.GetFirstCharIndexFromLine(L - 1);
                ASSEMBLER_IMPORT_DOCUMENT.Select();
                return e;
              }
            }
            else
            {
              // Any :END DATA label reached here lies outside every paired block, so no opener
              // comes before it. Remove(1, 4) deletes the four characters after the colon to show
              // the expected opener, so :END DATA1: becomes :DATA1:.
              if (DASM[L].Label.StartsWith(":END DATA"))
              {
                MessageBox.Show(
                                           "   Missing :DATA: LABEL error.   " +
                 "\n\n" + "      Label " + DASM[L].Label + " has no coresponding   " +
                 "\n\n" + "" + DASM[L].Label.Remove(1, 4) + " label anywhere in program.   ",
                                           " Syntax Error !",
                                           MessageBoxButtons.OK,
                                           MessageBoxIcon.Warning
                                          );
                ASSEMBLER_IMPORT_DOCUMENT.SelectionStart = ASSEMBLER_IMPORT_DOCUMENT.GetFirstCharIndexFromLine(L);
                ASSEMBLER_IMPORT_DOCUMENT.Select();
                e = false;
                return e;
              }
            }
          }

          // Checking for out of :DATA: range entered data

          e = true;

          // Skips from each opener to the first following label that starts with :END DATA. The
          // pairing check above guarantees such a closer exists. The opener and closer lines are
          // skipped too; every line outside a block is tested.
          for (int L = 0; L < DASM.Count(); L++)
          {
            e = true;
            if (DASM[L].Label.StartsWith(":DATA"))
            {
              for (int L1 = ++L; L1 < DASM.Count(); L1++)
              {
                if (DASM[L1].Label.StartsWith(":END DATA"))
                {
                  L = L1;
                  break;
                }
              }
            }
            else
            {
              // A line with an operand value but no label and no mnemonic is a bare data line, and
              // outside a block it is rejected.
              if ((DASM[L].Label == string.Empty) && (DASM[L].Mnemonic == string.Empty) && (DASM[L].Operand_ADDRESS_Value != string.Empty))
              {
                MessageBox.Show(
                                           "   Data block out of :DATA: => :END DATA: label range error.   " +
                 "\n\n" + "   Data block " + DASM[L].Operand_ADDRESS + " is out of :DATA: => :END DATA: label range. ",
                                           " Syntax Error !",
                                           MessageBoxButtons.OK,
                                           MessageBoxIcon.Warning
                                          );
                ASSEMBLER_IMPORT_DOCUMENT.SelectionStart = ASSEMBLER_IMPORT_DOCUMENT.GetFirstCharIndexFromLine(L);
                ASSEMBLER_IMPORT_DOCUMENT.Select();
                e = false;
                return e;
              }
            }
          }

          // Checking for data and mnemonic errors inside :DATA: => :END? DATA: : block

          e = true;

          // Walks the same opener/closer pairs as the pairing check and rejects any line inside a
          // block that carries a label or a mnemonic, so a block may hold only bare data lines;
          // the opener and closer themselves are not tested.
          for (int L = 0; L < DASM.Count(); L++)
          {
            e = true;
            if (DASM[L].Label.StartsWith(":DATA"))
            {
              for (int L1 = ++L; L1 < DASM.Count(); L1++)
              {
                if (DASM[L1].Label == ":END " + DASM[L - 1].Label.Remove(0, 1))
                {
                  L = L1;
                  break;
                }
                else
                {
                  if ((DASM[L1].Label != string.Empty) || (DASM[L1].Mnemonic != string.Empty))
                  {
                    MessageBox.Show(
                                               "   Only DATA are permitted inside :DATA: => :END DATA: label range error.   " +
                     "\n\n" + "   ",
                                               " Syntax Error !",
                                               MessageBoxButtons.OK,
                                               MessageBoxIcon.Warning
                                            );
                    // The caret goes to the start of the first offending line inside the block.
                    ASSEMBLER_IMPORT_DOCUMENT.SelectionStart = ASSEMBLER_IMPORT_DOCUMENT.GetFirstCharIndexFromLine(L1);
                    ASSEMBLER_IMPORT_DOCUMENT.Select();
                    e = false;
                    return e;
                  }
                }
              }
            }
          }


          // Reached only when all six checks passed, so e is true.
          return e;
        }

        #endregion

        #region :   M A I N   F O R M : Local method GET_NEW_DASM - Prepare disassembly

        /// <summary>
        /// Builds NEW_DASM, resolves labels and relative branch offsets, and returns false at the
        /// first blocking problem. It also sets Start and End to the addresses where the :START:
        /// and :END: lines fall. Byte counts are parsed as decimal and addresses as hex, so a
        /// malformed value throws a FormatException out of this method.
        /// </summary>
        private Boolean GET_NEW_DASM()
        {

          Boolean q = true;
          // p indexes slots in NEW_DASM, o holds a running address or scan index, and
          // new_dasm_size is the program's total byte count.
          int p = 0, o = 0, new_dasm_size = 0;

          foreach (Disassembly ORIGINAL_DISASSEMBLY in DASM)
          {
            // Summing every line's byte count gives one slot per byte. This is an upper bound on
            // the entries needed, since a multi-byte instruction fills only its first slot.
            if (ORIGINAL_DISASSEMBLY.Number_Of_Bytes != string.Empty)
            {
              new_dasm_size += Int32.Parse(ORIGINAL_DISASSEMBLY.Number_Of_Bytes);

            }
          }

          // The extra slot lets p point one past the last placed byte and still receive that
          // byte's following address without leaving the array.
          NEW_DASM = new Disassembly[new_dasm_size + 1];

          p = 0;

          // Array elements are filled field by field without being constructed, so Disassembly is
          // a value type. Every field starts empty so the later emptiness tests see only what was
          // copied in.
          foreach (Disassembly LOOP_ON_ALL_LINES in NEW_DASM)
          {
            NEW_DASM[p].Current_Instruction_Memory_ADDRESS = string.Empty;
            NEW_DASM[p].Label = string.Empty;
            NEW_DASM[p].Mnemonic = string.Empty;
            NEW_DASM[p].Operand = string.Empty;
            NEW_DASM[p].Comment = string.Empty;
            NEW_DASM[p].Operand_ADDRESS = string.Empty;
            NEW_DASM[p].Operand_ADDRESS_Value = string.Empty;
            NEW_DASM[p].Operand_ADDRESS_Value_Format = string.Empty;
            NEW_DASM[p].Operand_ADDRESS_LL_Byte = string.Empty;
            NEW_DASM[p].Operand_ADDRESS_HH_Byte = string.Empty;
            NEW_DASM[p].Mnemonic_ADDRESSing_Mode = string.Empty;
            NEW_DASM[p].Mnemonic_Opcode = string.Empty;
            NEW_DASM[p].Number_Of_Bytes = string.Empty;
            NEW_DASM[p].Next_Instruction_Memory_ADDRESS = string.Empty;
            NEW_DASM[p].Syntax_Ok = " Syntax OK";
            p++;
          }
          p = 0;
          o = 0;
          // Without a :START: line Start stays empty, and without an :END: line End stays "0".
          Start = string.Empty;
          End = "0";

          // Code placed before any :START ADDRESS: line begins at address 0000.
          NEW_DASM[p].Current_Instruction_Memory_ADDRESS = "0000";
          NEW_DASM[p].Next_Instruction_Memory_ADDRESS = "0001";

          foreach (Disassembly ORIGINAL_DISASSEMBLY in DASM)
          {
            // Lines with no label, mnemonic or operand produce nothing and are skipped.
            if (ORIGINAL_DISASSEMBLY.Label + ORIGINAL_DISASSEMBLY.Mnemonic + ORIGINAL_DISASSEMBLY.Operand != string.Empty)
            {
              if (ORIGINAL_DISASSEMBLY.Label == ":START:")
              {
                // :START: and :END: take the address of slot p, the slot the next placed byte will
                // fill.
                Start = NEW_DASM[p].Current_Instruction_Memory_ADDRESS;
              }
              else
              {
                if (ORIGINAL_DISASSEMBLY.Label == ":END:")
                {
                  End = NEW_DASM[p].Current_Instruction_Memory_ADDRESS;
                }
              }

              // A :START ADDRESS: line relocates the current slot to its operand address. Later
              // slots count on from there, so each such line starts a new memory region.
              if (ORIGINAL_DISASSEMBLY.Label == ":START ADDRESS:")
              {
                NEW_DASM[p].Current_Instruction_Memory_ADDRESS = ORIGINAL_DISASSEMBLY.Operand_ADDRESS_Value;
              }

              // Only lines that emit bytes fill slots. A count of "0" or an empty count falls
              // through to the label-only branches below.
              if ((ORIGINAL_DISASSEMBLY.Number_Of_Bytes != string.Empty) && (ORIGINAL_DISASSEMBLY.Number_Of_Bytes != "0"))
              {
                if (ORIGINAL_DISASSEMBLY.Operand_ADDRESS_Value_Format == "String Value")
                {
                  // An opening :DATA label goes on the block's first byte unless that slot already
                  // has a label.
                  if ((ORIGINAL_DISASSEMBLY.Label != string.Empty) && (ORIGINAL_DISASSEMBLY.Label.StartsWith(":DATA")) && (NEW_DASM[p].Label == string.Empty))
                  {
                    NEW_DASM[p].Label = ORIGINAL_DISASSEMBLY.Label;
                  }

                  // SV holds two hex digits per byte and SO holds one source character per byte;
                  // each pass consumes one of each and fills one slot with Number_Of_Bytes "1".
                  string SV = ORIGINAL_DISASSEMBLY.Operand_ADDRESS_Value;
                  string SO = ORIGINAL_DISASSEMBLY.Operand;

                  // o starts at the slot's address and grows by one per byte. For SV "1A2B" at
                  // 0400, slot 0400 gets low byte 1A, slot 0401 gets 2B, and the slot after them
                  // starts at 0402.
                  o = System.Convert.ToInt32(NEW_DASM[p].Current_Instruction_Memory_ADDRESS, 16);

                  while (SV != string.Empty)
                  {
                    o += System.Convert.ToInt32("1", 16);
                    NEW_DASM[p].Next_Instruction_Memory_ADDRESS = o.ToString("X4");
                    NEW_DASM[p].Mnemonic = ORIGINAL_DISASSEMBLY.Mnemonic;
                    NEW_DASM[p].Operand = SO.Substring(0, 1);
                    NEW_DASM[p].Mnemonic_ADDRESSing_Mode = ORIGINAL_DISASSEMBLY.Mnemonic_ADDRESSing_Mode;
                    NEW_DASM[p].Mnemonic_Opcode = ORIGINAL_DISASSEMBLY.Mnemonic_Opcode;
                    NEW_DASM[p].Operand_ADDRESS = SO.Substring(0, 1);
                    NEW_DASM[p].Operand_ADDRESS_Value = SV.Substring(0, 2);
                    NEW_DASM[p].Operand_ADDRESS_Value_Format = ORIGINAL_DISASSEMBLY.Operand_ADDRESS_Value_Format;
                    NEW_DASM[p].Operand_ADDRESS_LL_Byte = SV.Substring(0, 2);
                    NEW_DASM[p].Operand_ADDRESS_HH_Byte = ORIGINAL_DISASSEMBLY.Operand_ADDRESS_HH_Byte;
                    NEW_DASM[p].Number_Of_Bytes = "1";
                    // p stops at the extra last slot, so it never indexes past the array.
                    if (p < new_dasm_size)
                    {
                      p++;
                      NEW_DASM[p].Current_Instruction_Memory_ADDRESS = o.ToString("X4");
                    }
                    SV = SV.Remove(0, 2);
                    SO = SO.Remove(0, 1);
                  }

                  // A closing label on the same line as the data goes on the last byte written,
                  // slot p - 1, if that slot is unlabelled.
                  if ((ORIGINAL_DISASSEMBLY.Label != string.Empty) && (ORIGINAL_DISASSEMBLY.Label.StartsWith(":END DATA")) && (NEW_DASM[p - 1].Label == string.Empty))
                  {
                    NEW_DASM[p - 1].Label = ORIGINAL_DISASSEMBLY.Label;
                  }
                }
                else
                {
                  // For an instruction, o becomes its address plus its length: a 3-byte
                  // instruction at 0400 gets next address 0403.
                  o = System.Convert.ToInt32(ORIGINAL_DISASSEMBLY.Number_Of_Bytes);
                  o += System.Convert.ToInt32(NEW_DASM[p].Current_Instruction_Memory_ADDRESS, 16);
                  NEW_DASM[p].Next_Instruction_Memory_ADDRESS = o.ToString("X4");
                  if ((ORIGINAL_DISASSEMBLY.Label != string.Empty) && (NEW_DASM[p].Label == string.Empty))
                  {
                    NEW_DASM[p].Label = ORIGINAL_DISASSEMBLY.Label;
                  }
                  NEW_DASM[p].Mnemonic = ORIGINAL_DISASSEMBLY.Mnemonic;
                  NEW_DASM[p].Operand = ORIGINAL_DISASSEMBLY.Operand;
                  NEW_DASM[p].Mnemonic_ADDRESSing_Mode = ORIGINAL_DISASSEMBLY.Mnemonic_ADDRESSing_Mode;
                  NEW_DASM[p].Mnemonic_Opcode = ORIGINAL_DISASSEMBLY.Mnemonic_Opcode;
                  NEW_DASM[p].Operand_ADDRESS = ORIGINAL_DISASSEMBLY.Operand_ADDRESS;
                  NEW_DASM[p].Operand_ADDRESS_Value = ORIGINAL_DISASSEMBLY.Operand_ADDRESS_Value;
                  NEW_DASM[p].Operand_ADDRESS_Value_Format = ORIGINAL_DISASSEMBLY.Operand_ADDRESS_Value_Format;
                  NEW_DASM[p].Operand_ADDRESS_LL_Byte = ORIGINAL_DISASSEMBLY.Operand_ADDRESS_LL_Byte;
                  NEW_DASM[p].Operand_ADDRESS_HH_Byte = ORIGINAL_DISASSEMBLY.Operand_ADDRESS_HH_Byte;
                  NEW_DASM[p].Number_Of_Bytes = ORIGINAL_DISASSEMBLY.Number_Of_Bytes;

                  // p jumps over the instruction's whole length. The skipped slots stay empty and
                  // are removed during compaction, and slot p receives address o for whatever
                  // comes next.
                  if (p < new_dasm_size)
                  {
                    p += System.Convert.ToInt32(ORIGINAL_DISASSEMBLY.Number_Of_Bytes);
                    NEW_DASM[p].Current_Instruction_Memory_ADDRESS = o.ToString("X4");
                  }
                }
              }
              else if ((NEW_DASM[p].Label == string.Empty) && ((ORIGINAL_DISASSEMBLY.Label != string.Empty) && (ORIGINAL_DISASSEMBLY.Label.StartsWith(":DATA"))))
              {
                // An opening label on a line that emits no bytes is held on slot p, the slot the
                // block's first byte will fill, so the label ends up on that byte.
                NEW_DASM[p].Label = ORIGINAL_DISASSEMBLY.Label;
              }
              else if ((p > 0) && (NEW_DASM[p - 1].Label == string.Empty) && ((ORIGINAL_DISASSEMBLY.Label != string.Empty) && (ORIGINAL_DISASSEMBLY.Label.StartsWith(":END DATA"))))
              {
                // A closing label on a line that emits no bytes is attached to the last byte
                // already placed, unless that byte carries a label already (a one-byte block
                // keeps its :DATA: label).
                NEW_DASM[p - 1].Label = ORIGINAL_DISASSEMBLY.Label;
              }
            }
          }

          // Compaction counts the slots that received a label, mnemonic or operand. The empty
          // slots inside multi-byte instructions and an unused extra slot are dropped.
          p = 0;

          foreach (Disassembly GET_SIZE in NEW_DASM)
          {
            if ((GET_SIZE.Label + GET_SIZE.Mnemonic + GET_SIZE.Operand) != string.Empty)
            {
              p++;
            }
          }

          Disassembly[] ND;
          {
            ND = new Disassembly[p];

            p = 0;

            foreach (Disassembly CLEAR in ND)
            {
              ND[p].Current_Instruction_Memory_ADDRESS = string.Empty;
              ND[p].Label = string.Empty;
              ND[p].Mnemonic = string.Empty;
              ND[p].Operand = string.Empty;
              ND[p].Comment = string.Empty;
              ND[p].Operand_ADDRESS = string.Empty;
              ND[p].Operand_ADDRESS_Value = string.Empty;
              ND[p].Operand_ADDRESS_Value_Format = string.Empty;
              ND[p].Operand_ADDRESS_LL_Byte = string.Empty;
              ND[p].Operand_ADDRESS_HH_Byte = string.Empty;
              ND[p].Mnemonic_ADDRESSing_Mode = string.Empty;
              ND[p].Mnemonic_Opcode = string.Empty;
              ND[p].Number_Of_Bytes = string.Empty;
              ND[p].Next_Instruction_Memory_ADDRESS = string.Empty;
              ND[p].Syntax_Ok = " Syntax OK";
              p++;
            }

            o = 0;
            p = 0;

            // Kept slots are copied into ND in placement order. This is not necessarily address
            // order, because a later :START ADDRESS: can point below an earlier one.
            foreach (Disassembly MOVE in NEW_DASM)
            {
              if ((MOVE.Label + MOVE.Mnemonic + MOVE.Operand) != string.Empty)
              {
                ND[p] = NEW_DASM[o];
                p++;
              }
              o++;
            }

            NEW_DASM = new Disassembly[p];
            NEW_DASM = ND;

            p = 0;

            // Label resolution: every slot whose operand value equals a label gets the address of
            // the slot carrying that label. Lines labelled :START ADDRESS: are never used as
            // targets.
            foreach (Disassembly CHECK_LL_HH in NEW_DASM)
            {
              if ((CHECK_LL_HH.Label != string.Empty) && (CHECK_LL_HH.Label != ":START ADDRESS:"))
              {
                o = 0;
                foreach (Disassembly CHECK_LL_HH2 in NEW_DASM)
                {
                  if (CHECK_LL_HH.Label == CHECK_LL_HH2.Operand_ADDRESS_Value)
                  {
                    // Using the whole old value as the search string swaps the entire operand
                    // value for the four-digit address.
                    NEW_DASM[o].Operand_ADDRESS_Value = NEW_DASM[o].Operand_ADDRESS_Value.Replace(NEW_DASM[o].Operand_ADDRESS_Value, NEW_DASM[p].Current_Instruction_Memory_ADDRESS);
                    // Absolute operands are split into the high byte (first two hex digits) and
                    // the low byte (last two). Relative operands keep the full target address,
                    // from which the offset is computed at the end of this method.
                    if (CHECK_LL_HH2.Mnemonic_ADDRESSing_Mode != "Relative")
                    {
                      NEW_DASM[o].Operand_ADDRESS_HH_Byte = NEW_DASM[o].Operand_ADDRESS_Value.Substring(0, 2);
                      NEW_DASM[o].Operand_ADDRESS_LL_Byte = NEW_DASM[o].Operand_ADDRESS_Value.Substring(2);
                    }
                  }
                  o++;
                }
              }
              p++;
            }

            q = true;
            // p is the last index, so comparing i with i + 1 covers every adjacent pair.
            p = NEW_DASM.Length - 1;

            for (int i = 0; i < p; i++)
            {
              // Only neighbouring slots are compared. A clash appears, for example, when a :START
              // ADDRESS: value equals the address of the slot placed just before it. This error
              // moves no caret.
              if (NEW_DASM[i].Current_Instruction_Memory_ADDRESS == NEW_DASM[i + 1].Current_Instruction_Memory_ADDRESS)
              {
                q = false;
                MessageBox.Show(
                                             "   Same Program Line ADDRESS Error.   " +
                 "\n\n" + "   ADDRESS : $" + NEW_DASM[i].Current_Instruction_Memory_ADDRESS + "   " +
                 "\n\n" + "   There are same program line ADDRESS values.   " +
                 "\n\n" + "   Check :START ADDRESS: $HHLL values and   " +
                 "\n\n" + "   number of total instruction bytes   " +
                 "\n\n" + "   between :START ADDRESS: labels   " +
                 "\n\n" + "   for program line ADDRESS overlap.   ",
                                             " Program Line ADDRESS Value Error !",
                                             MessageBoxButtons.OK,
                                             MessageBoxIcon.Stop
                                            );
                return q;
              }
            }

            foreach (Disassembly CHECK_ADDRESS in NEW_DASM)
            {
              // Addresses below $0400 (1024) warn unless warnings are ignored. YES uses continue,
              // which skips this slot's remaining checks, including the RAM limit.
              if ((IGNORE_WARNINGS.Checked == false) && (Convert.ToInt32(CHECK_ADDRESS.Current_Instruction_Memory_ADDRESS, 16) < 1024))
              {
                q = false;
                DialogResult UDASM = (MessageBox.Show(
                                                           "   Too Small Program Line ADDRESS Warning.   " +
                               "\n\n" + "   ADDRESS : $" + CHECK_ADDRESS.Current_Instruction_Memory_ADDRESS + " " + CHECK_ADDRESS.Label + " " + CHECK_ADDRESS.Mnemonic + " " + CHECK_ADDRESS.Operand + "   " +
                               "\n\n" + "   Program line ADDRESS value is less than $0400.   " +
                               "\n\n" + "   BASIC RAM ADDRESS space is from $0400 to $5FFF" +
                               "   Check :START ADDRESS: $HHLL values.   " +
                               "\n\n" + "   To ignore warning click YES.   " +
                               "\n\n" + "   To correct error click NO.   " +
                               "\n\n",
                                                           " Program Line ADDRESS Value Warning !",
                                                           MessageBoxButtons.YesNo,
                                                           MessageBoxIcon.Warning
                                                         ));

                if (UDASM == DialogResult.No)
                {
                  // NO searches DASM for the first :START ADDRESS: line with a value below $0400
                  // and puts the caret at the end of that line. p is cleared on a hit, so a
                  // non-zero p after the loop means nothing matched and the caret goes to the top.
                  p = 0;
                  foreach (Disassembly CLC in DASM)
                  {
                    if ((CLC.Label == ":START ADDRESS:") && (System.Convert.ToInt32(CLC.Operand_ADDRESS_Value, 16) < 1024))
                    {
                      ASSEMBLER_IMPORT_DOCUMENT.SelectionStart = ASSEMBLER_IMPORT_DOCUMENT.GetFirstCharIndexFromLine(p) + ASSEMBLER_IMPORT_DOCUMENT.Lines[p].Length;
                      ASSEMBLER_IMPORT_DOCUMENT.Select();
                      p = 0;
                      break;
                    }
                    p++;
                  }
                  if (p != 0)
                  {
                    ASSEMBLER_IMPORT_DOCUMENT.SelectionStart = 0;
                    ASSEMBLER_IMPORT_DOCUMENT.Select();
                  }
                  return q;
                }
                continue;
              }

              // Addresses above $5FFF (24575) give the second warning, with the same NO handling;
              // YES falls through to the RAM check for this slot.
              if ((IGNORE_WARNINGS.Checked == false) && (Convert.ToInt32(CHECK_ADDRESS.Current_Instruction_Memory_ADDRESS, 16) > 24575))
              {
                q = false;
                DialogResult UDASM = (MessageBox.Show(
                                               "   Too Big Program Line ADDRESS Warning.   " +
                               "\n\n" + "   ADDRESS : $" + CHECK_ADDRESS.Current_Instruction_Memory_ADDRESS + " " + CHECK_ADDRESS.Label + " " + CHECK_ADDRESS.Mnemonic + " " + CHECK_ADDRESS.Operand + "   " +
                               "\n\n" + "   Program line ADDRESS value is greater than $5FFF.   " +
                               "\n\n" + "   BASIC RAM ADDRESS space is from $0400 to $5FFF   " +
                               "\n\n" + "   Check :START ADDRESS: $HHLL values,   " +
                               "\n\n" + "   and number of total instruction bytes.   " +
                               "\n\n" + "   To ignore warning click YES.   " +
                               "\n\n" + "   To correct error click NO.   " +
                               "\n\n",
                                                           " Program Line ADDRESS Value Warning !",
                                                           MessageBoxButtons.YesNo,
                                                           MessageBoxIcon.Warning
                                                         ));

                if (UDASM == DialogResult.No)
                {
                  p = 0;
                  foreach (Disassembly CORRECT in DASM)
                  {
                    // The blamed line is the first :START ADDRESS: whose value plus the byte count
                    // of the whole program passes $5FFF. new_dasm_size covers all regions, not
                    // just the one after that line.
                    if ((CORRECT.Label == ":START ADDRESS:") && ((System.Convert.ToInt32(CORRECT.Operand_ADDRESS_Value, 16) + new_dasm_size) > 24575))
                    {
                      ASSEMBLER_IMPORT_DOCUMENT.SelectionStart = ASSEMBLER_IMPORT_DOCUMENT.GetFirstCharIndexFromLine(p) + ASSEMBLER_IMPORT_DOCUMENT.Lines[p].Length;
                      ASSEMBLER_IMPORT_DOCUMENT.Select();
                      p = 0;
                      break;
                    }
                    p++;
                  }
                  if (p != 0)
                  {
                    ASSEMBLER_IMPORT_DOCUMENT.SelectionStart = 0;
                    ASSEMBLER_IMPORT_DOCUMENT.Select();
                  }
                  return q;
                }
                // Answering YES goes on to the RAM check below, which no warning setting skips.
              }

              // Passing RAM is an error that IGNORE_WARNINGS does not suppress. The caret is
              // placed by the same search as above, with RAM as the limit.
              if (Convert.ToInt32(CHECK_ADDRESS.Current_Instruction_Memory_ADDRESS, 16) > RAM)
              {
                q = false;
                MessageBox.Show(
                                                "   Too Big Program Line ADDRESS Error.   " +
                           "\n\n" + "   ADDRESS : $" + CHECK_ADDRESS.Current_Instruction_Memory_ADDRESS + " " + CHECK_ADDRESS.Label + " " + CHECK_ADDRESS.Mnemonic + " " + CHECK_ADDRESS.Operand + "   " +
                           "\n\n" + "   Program line ADDRESS value is greater than $FFFF.   " +
                           "\n\n" + "   ORAO ADDRESS space is from $0000 to $FFFF   " +
                           "\n\n" + "   Check :START ADDRESS: $HHLL values,   " +
                           "\n\n" + "   and number of total instruction bytes.   " +
                           "\n\n",
                                                           " Program Line ADDRESS Value Error !",
                                                           MessageBoxButtons.OK,
                                                           MessageBoxIcon.Stop
                                            );

                p = 0;

                foreach (Disassembly CORRECT in DASM)
                {
                  if ((CORRECT.Label == ":START ADDRESS:") && ((System.Convert.ToInt32(CORRECT.Operand_ADDRESS_Value, 16) + new_dasm_size) > RAM))
                  {
                    ASSEMBLER_IMPORT_DOCUMENT.SelectionStart = ASSEMBLER_IMPORT_DOCUMENT.GetFirstCharIndexFromLine(p) + ASSEMBLER_IMPORT_DOCUMENT.Lines[p].Length;
                    ASSEMBLER_IMPORT_DOCUMENT.Select();
                    p = 0;
                    break;
                  }
                  p++;
                }
                if (p != 0)
                {
                  ASSEMBLER_IMPORT_DOCUMENT.SelectionStart = 0;
                  ASSEMBLER_IMPORT_DOCUMENT.Select();
                }
                return q;
              }
            }

            // Checking for correct ADRESS value

            q = true;

            foreach (Disassembly L in NEW_DASM)
            {
              // Each instruction whose operand format is $HHLL must point at an address that some
              // slot in the program occupies. Otherwise it warns unless warnings are ignored.
              if ((L.Mnemonic != string.Empty) && ((L.Operand_ADDRESS_Value_Format == "$HHLL")))
              {
                q = false;
                foreach (Disassembly L1 in NEW_DASM)
                {
                  if (L1.Current_Instruction_Memory_ADDRESS == L.Operand_ADDRESS_Value)
                  {
                    q = true;
                    break;
                  }
                }
                if ((q == false) && (IGNORE_WARNINGS.Checked == false))
                {
                  DialogResult UDASM = (MessageBox.Show(
                                                     "   Instruction ADDRESS do not exists in program code.   " +
                                 "\n\n" + "   Check : " + L.Mnemonic + " " + L.Operand + " : line.   " +
                                 "\n\n" + "   To ignore warning click YES.   " +
                                 "\n\n" + "   To correct error click NO.   " +
                                 "\n\n",
                                                        " Operand ADDRESS Value Warning !",
                                                                 MessageBoxButtons.YesNo,
                                                                 MessageBoxIcon.Warning
                                      ));

                  // NO puts the caret at the end of the first DASM line with the same label,
                  // mnemonic and operand text, then returns false. YES moves on to the next slot.
                  if (UDASM == DialogResult.No)
                  {
                    p = 0;
                    foreach (Disassembly CLC in DASM)
                    {
                      if ((CLC.Label == L.Label) && (CLC.Mnemonic == L.Mnemonic) && (CLC.Operand == L.Operand))
                      {
                        ASSEMBLER_IMPORT_DOCUMENT.SelectionStart = ASSEMBLER_IMPORT_DOCUMENT.GetFirstCharIndexFromLine(p) + ASSEMBLER_IMPORT_DOCUMENT.Lines[p].Length;
                        ASSEMBLER_IMPORT_DOCUMENT.Select();
                        break;
                      }
                      p++;
                    }
                    return q;
                  }
                }
              }
            }

            // Checking for correct relative ADDRESS range

            q = true;
            // p tracks the foreach position, so NEW_DASM[p] is the element being examined. The
            // iteration variable is a copy of a value-type element, so the offset has to be
            // written through the index.
            p = 0;

            foreach (Disassembly RELATIVE_BRANCHING_CALCULATE in NEW_DASM)
            {
              if (RELATIVE_BRANCHING_CALCULATE.Mnemonic_ADDRESSing_Mode == "Relative")
              {
                int CI = 0, NI = 0, X = 0;

                // CI is the branch's own address and NI its resolved target address, both parsed
                // from hex.
                CI = Convert.ToInt32(RELATIVE_BRANCHING_CALCULATE.Current_Instruction_Memory_ADDRESS, 16);
                NI = Convert.ToInt32(RELATIVE_BRANCHING_CALCULATE.Operand_ADDRESS_Value, 16);

                // The limit is checked on the distance between the branch and its target. The
                // offset counts from the address after the branch, so a backward branch reaches at
                // most 126 bytes back (offset -128).
                if ((CI - NI > 126) || (NI - CI > 127))
                {
                  q = false;

                  MessageBox.Show(
                                                 "   Branching instruction relative ADDRESS is larger than 127.   " +
                                 "\n\n" + "   Jump ADDRESS too far.   " +
                                 "\n\n" + "   Check   " + RELATIVE_BRANCHING_CALCULATE.Mnemonic + " " + RELATIVE_BRANCHING_CALCULATE.Operand + " line. ",
                                                 " Operand ADDRESS Value Error !",
                                                 MessageBoxButtons.OK,
                                                 MessageBoxIcon.Stop
                                                );

                  p = 0;
                  foreach (Disassembly L in DASM)
                  {
                    if ((L.Label == RELATIVE_BRANCHING_CALCULATE.Label) && (L.Mnemonic == RELATIVE_BRANCHING_CALCULATE.Mnemonic) && (L.Operand == RELATIVE_BRANCHING_CALCULATE.Operand))
                    {
                      ASSEMBLER_IMPORT_DOCUMENT.SelectionStart = ASSEMBLER_IMPORT_DOCUMENT.GetFirstCharIndexFromLine(p) + ASSEMBLER_IMPORT_DOCUMENT.Lines[p].Length;
                      ASSEMBLER_IMPORT_DOCUMENT.Select();
                      break;
                    }
                    p++;
                  }
                  return q;
                }
                else
                {
                  if (q == true)
                  {
                    // The offset counts from the address after the two-byte branch. Backward: CI
                    // 0410 and NI 0400 give X = 254 - 16 = 238 = EE, which is -18, and 0412 - 18 =
                    // 0400. Forward: CI 0400 and NI 0410 give X = 16 - 2 = 14 = 0E. A branch to
                    // itself gives FE.
                    if (CI >= NI)
                    {
                      X = (254 - (CI - NI));
                    }
                    else
                    {
                      X = NI - CI - 2;
                    }

                    // The offset is stored as two hex digits in the low-byte field; the high-byte
                    // field keeps what was copied from the source line.
                    NEW_DASM[p].Operand_ADDRESS_LL_Byte = X.ToString("X2");

                  }
                }
              }
              p++;
            }

            // Reaching this point means no check returned early, so q is true.
            return q;
          }
        }

        #endregion

    #endregion
  }
}
