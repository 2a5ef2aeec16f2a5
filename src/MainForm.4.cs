/*
 * Drives the two-tab BASIC editor on this form. When the second tab is selected, the source box
 * Izvorni_Program is numbered or copied into Numerisani_Program. It is then optionally parsed with
 * the GOLD parser Basic_Parser, stripped of spaces and REM text, and checked against
 * Maksimalno_Karaktera. The numbered text can be saved as text or, after the Serbian Latin letters
 * are mapped onto YUSCII ASCII positions, given to BASIC_TAP to build a TAP document written in
 * windows-1251; a separate path numbers the hidden BASIC box for the image, sprite and font tabs
 * and exports it through CREATE_BASIC_TAP. Basic_Parser is shared by every check, so each one
 * reopens it with its own text before parsing.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using GOLD;

namespace ORAO_BASKET
{
	public partial class MainForm : Form
	{
		#region de	fault form
		/// <summary>
		/// Writes the hidden BASIC box as a TAP document. It refuses to run unless both the line
		/// number and the YUSCII options are on, because it passes BASIC.Text to BASIC_TAP as it
		/// stands. A name that is too long reopens the save dialog, and Cancel leaves without
		/// writing.
		/// </summary>
		void CREATE_BASIC_TAP()
		{
			if (!ASSEMBLER_SET_LINE_NUMBERS.Checked)
			{
				MessageBox.Show(" Basic line numbers must be set   \n before exporting to TAP document.   " , " Error !" , MessageBoxButtons.OK , MessageBoxIcon.Hand);
				return;
			}
			if (!ASSEMBLER_YUSCII_CODE_TABLE_CHECKBOX.Checked)
			{
				MessageBox.Show(" YUSCII code table must be applied   \n before exporting to TAP document.   " , " Error !" , MessageBoxButtons.OK , MessageBoxIcon.Hand);
				return;
			}
			// Stays false only after a name was rejected, which shows the dialog again.
			Boolean Išlazak = false;
			SAVE_TAP_DIALOG.InitialDirectory = "ORAO TAP";
			SAVE_TAP_DIALOG.FileName = "Select TAP document";
			SAVE_TAP_DIALOG.DefaultExt = "basic.tap";
			SAVE_TAP_DIALOG.Filter = "Basic TAP documents|*.basic.tap|Text documents|*.txt|All documents|*.*";
			SAVE_TAP_DIALOG.Title = "Select TAP document to save BASIC program";
			SAVE_TAP_DIALOG.SupportMultiDottedExtensions = true;
			SAVE_TAP_DIALOG.RestoreDirectory = true;
			while (!Išlazak)
			{
				DialogResult rezultat = SAVE_TAP_DIALOG.ShowDialog();
				if (rezultat == DialogResult.OK)
				{
					string imeputanje = SAVE_TAP_DIALOG.FileName;
					// The folder part is rebuilt up to the last folder separator, and the name is cut at its
					// first '.'. So "a.b.basic.tap" saves as "a.basic.tap".
					string [] bitovi = imeputanje.Split(System.IO.Path.DirectorySeparatorChar);
					string putanje = string.Empty;
					for (int i = 0 ; i < bitovi.Length - 1 ; i++)
						putanje += bitovi[i] + System.IO.Path.DirectorySeparatorChar;
					string ime = imeputanje.Replace(putanje , "");
					bitovi = ime.Split('.');
					ime = bitovi[0];
					string ime2 = ime;
					// The program name stored inside the TAP gets the YUSCII character for each
					// Serbian letter. Each letter is replaced by one character, so it still counts
					// as one toward the ten-character limit.
					ime2 = ime2.
						Replace("Ć" , "\\").
						Replace("ć" , "|"). 
						Replace("Č" , "["). 
						Replace("č" , "{"). 
						Replace("Đ" , "]"). 
						Replace("đ" , "}"). 
						Replace("Š" , "^"). 
						Replace("š" , "~"). 
						Replace("Ž" , "_"). 
						Replace("ž" , "\u007F");
					// Names of up to ten characters are padded with spaces to exactly ten, so
					// "IGRA" gets six trailing spaces. Eleven or more characters are refused.
					if (ime2.Length < 11)
					{
						while (ime2.Length < 10)
							ime2 = ime2 + " ";
						// The file name on disk gets plain Latin letters instead, so a program
						// named "Šah" is saved as "Sah.basic.tap" while the TAP itself holds the
						// YUSCII name.
						ime = ime.
							Replace("Ć" , "C").
							Replace("ć" , "c"). 
							Replace("Č" , "C"). 
							Replace("č" , "c"). 
							Replace("Đ" , "D"). 
							Replace("đ" , "d"). 
							Replace("Š" , "S"). 
							Replace("š" , "s"). 
							Replace("Ž" , "Z"). 
							Replace("ž" , "z");
						BASIC_TAP Basic_Program_Code = new BASIC_TAP();
						string TAP_file = Basic_Program_Code.TAP(BASIC.Text , ime2);
						// The mapped YUSCII letters are all ASCII, so windows-1251 writes each of
						// them as a single byte.
						Encoding code = Encoding.GetEncoding("windows-1251");
						imeputanje = putanje + ime + ".basic.tap";
						System.IO.File.WriteAllText(imeputanje , TAP_file , code);
						Išlazak = true;
						SAVE_TAP_DIALOG.FileName = "Select TAP document";
					}
					else
					{
						MessageBox.Show(" Max length of TAP file name is ten characters." , " Error !" , MessageBoxButtons.OK , MessageBoxIcon.Hand);
						Išlazak = false;
					}
				}
				else
				{
					Išlazak = true;
					SAVE_TAP_DIALOG.FileName = "Select TAP document";
				}
			}
		}
		/// <summary>
		/// Numbers a BASIC program written with a five-character column at each line's start:
		/// blanks, or a label such as ":L1:" that GOTO, GOSUB and THEN name as a jump target.
		/// Every non-blank line gets its number in place of that column, and every label
		/// reference the number of the line that carries the label. Returns an empty string, or
		/// the error that stopped the numbering, in which case Numerisane is null.
		/// </summary>
		private string Numeriši_Programske_Linije(string [] Linije , int Prvi_Broj , int Korak_Linija , out string [] Numerisane)
		{
			Numerisane = null;
			System.Collections.Generic.List<string> Naredbe = new System.Collections.Generic.List<string>();
			System.Collections.Generic.Dictionary<string , int> Labele = new System.Collections.Generic.Dictionary<string , int>();
			// First pass: gives each non-blank line its number and records the labels, so that a
			// GOTO to a later line can resolve in the second pass.
			int Broj = Prvi_Broj;
			foreach (string red in Linije)
			{
				if (red.Trim() == string.Empty)
					continue;
				// The test comes before the number is used, so 63999 is the highest number
				// accepted. With first number 63990 and step 10, a second non-blank line would get
				// 64000 and stop the numbering.
				if (Broj > 63999)
					return "   Line number is greater than 63999.   " + "\n" + "\n" + "   Check first line number and step value.   " + "\n" + "\n";
				string naredba = red.TrimStart();
				// A label is only taken at the start of the trimmed line. A label repeated on a
				// later line overwrites the earlier number in the dictionary.
				System.Text.RegularExpressions.Match labela = System.Text.RegularExpressions.Regex.Match(naredba , @"^:\w+:");
				if (labela.Success)
				{
					Labele[labela.Value] = Broj;
					naredba = naredba.Substring(labela.Length).TrimStart();
				}
				Naredbe.Add(naredba);
				Broj += Korak_Linija;
			}
			string Greška = string.Empty;
			// The second pass repeats the same numbering, so entry i gets Prvi_Broj + i *
			// Korak_Linija; first 10 and step 10 give 10, 20, 30.
			Broj = Prvi_Broj;
			for (int i = 0 ; i < Naredbe.Count ; i++)
			{
				Naredbe[i] = Broj + " " + System.Text.RegularExpressions.Regex.Replace(Naredbe[i] , @"(?<=(GOTO|GOSUB|THEN|,)\s*):\w+:" , m =>
				{
					if (Labele.ContainsKey(m.Value))
						return Labele[m.Value].ToString();
					// An unknown label stays in the text and is recorded, and the remaining lines
					// are still processed. The message names the last unknown label found.
					Greška = "   Label reference " + m.Value + " is missing.   " + "\n" + "\n";
					return m.Value;
				});
				Broj += Korak_Linija;
			}
			if (Greška != string.Empty)
				return Greška;
			Numerisane = Naredbe.ToArray();
			return Greška;
		}
		/// <summary>
		/// Numbers the lines from the first number and step of the given boxes; on an error it
		/// tells the user and returns null.
		/// </summary>
		private string [] Numeriši_Uz_Poruku(string [] Linije , NumericUpDown Prvi_Broj , NumericUpDown Korak_Linija)
		{
			string [] Numerisane;
			string Greška = Numeriši_Programske_Linije(Linije , (int) Prvi_Broj.Value , (int) Korak_Linija.Value , out Numerisane);
			if (Greška != string.Empty)
			{
				MessageBox.Show(Greška , " Basic Line Number Error !" , MessageBoxButtons.OK , MessageBoxIcon.Hand);
			}
			return Numerisane;
		}
		/// <summary>
		/// Numbers the source box into the numbered box using the first number and step from the
		/// BASIC tab. On an error the numbered box keeps its old text and false is returned.
		/// </summary>
		private Boolean Numeriši_Osnovni_Dokument()
		{
			string [] Numerisane = Numeriši_Uz_Poruku(Izvorni_Program.Lines , Broj_Prve_Linije , Korak);
			if (Numerisane == null)
				return false;
			Numerisani_Program.Lines = Numerisane;
			return true;
		}
		/// <summary>
		/// Numbers the hidden BASIC text box in place for the IMAGE, SPRITE and FONT tabs; on an
		/// error the lines stay unnumbered.
		/// </summary>
		void SET_BASIC_LINE_NUMBERS(NumericUpDown First_Line_Number , NumericUpDown Step)
		{
			string [] Numbered = Numeriši_Uz_Poruku(BASIC.Lines , First_Line_Number , Step);
			if (Numbered != null)
				BASIC.Lines = Numbered;
		}
		/// <summary>
		/// Each of these three wrappers passes the first-number and step boxes of its own tab.
		/// </summary>
		void SET_BASIC_PROGRAM_LINE_NUMBERS()
		{
			SET_BASIC_LINE_NUMBERS(IMAGE_FIRST_LINE_NUMBER , IMAGE_STEP);
		}
		void SET_BASIC_PROGRAM_LINE_NUMBERS_SPRITE()
		{
			SET_BASIC_LINE_NUMBERS(SPRITE_FIRST_LINE_NUMBER , SPRITE_STEP);
		}
		void SET_BASIC_PROGRAM_LINE_NUMBERS_FONT()
		{
			SET_BASIC_LINE_NUMBERS(FONT_FIRST_LINE_NUMBER , FONT_STEP);
		}
		/// <summary>
		/// Used when numbering is off: copies the source with each line trimmed and blank lines
		/// dropped. Always returns true.
		/// </summary>
		private Boolean Kopiraj_Osnovni_Dokument()
		{
			Boolean Uspeh = true;
			// A temporary TextBox holds the joined text so its Lines can be copied to the numbered
			// box; it is disposed afterwards.
			TextBox Pomoćni_Prikaz = new TextBox(); // texbox
			foreach (string red in Izvorni_Program.Lines)
			{
				string red1 = red.Trim();
				if (red1 != string.Empty)
				{
					Pomoćni_Prikaz.Text += red1 + "\n";
				}
			}
			Numerisani_Program.Lines = Pomoćni_Prikaz.Lines;
			Pomoćni_Prikaz.Dispose();
			return Uspeh;
		}
		/// <summary>
		/// Checks the numbered lines against the Maksimalno_Karaktera limit. Only the first line
		/// that is too long is marked, with "...DUŽINA..." in front, and the scan stops there. The
		/// lines are written back, and false is returned after the message.
		/// </summary>
		private Boolean Proveri_Dužinu_Reda()
		{
			Boolean Uspeh = true;
			string [] strokice = Numerisani_Program.Lines;
			int Programski_Red = strokice.Length;
			int Max_Dolžina_Reda = (int) Maksimalno_Karaktera.Value;
			for (int Red = 0 ; Red < Programski_Red ; Red++)
			{
				if (strokice[Red].Length > Max_Dolžina_Reda)
				{
					strokice[Red] = strokice[Red].Insert(0 , "...DUŽINA...");
					// Uspeh is still true here, so this sets it to false, and the break keeps it
					// from flipping back.
					Uspeh = !Uspeh;
					break;
				}
			}
			if (!Uspeh)
			{
				MessageBox.Show(" Neki redovi imaju više od " + Max_Dolžina_Reda + " karaktera." , " Greška - Prevelika dužina reda" , MessageBoxButtons.OK , MessageBoxIcon.Hand);
			}
			Numerisani_Program.Lines = strokice;
			return Uspeh;
		}
		/// <summary>
		/// Parses the whole source box in one run. The GOLD parser returns one message per step, so
		/// the loop ends on Accept or on any message whose name contains "Error".
		/// </summary>
		private Boolean Proveri_Sintaksu_Izvornog_Dokumenta()
		{
			Boolean Uspeh = true;
			// A line break is added so that the last line ends like every other line.
			string Gramatika = Izvorni_Program.Text + "\r\n";
			Basic_Parser.Open(ref Gramatika);
			ParseMessage Zaključak = ParseMessage.TokenRead;
			while (Zaključak != ParseMessage.Accept && !Zaključak.ToString().Contains("Error"))
			{
				Zaključak = Basic_Parser.Parse();
			}
			if (Zaključak != ParseMessage.Accept)
			{
				// Red is used as the box's zero-based line index to select the failing character,
				// and it is shown to the user plus one.
				int Red = Basic_Parser.CurrentPosition().Line;
				int Kolona = Basic_Parser.CurrentPosition().Column;
				int Cifra = Izvorni_Program.GetFirstCharIndexFromLine(Red);
				int Početak_Korak = (int) Korak.Value;
				Izvorni_Program.Select(Cifra + Kolona , 1);
				MessageBox.Show(" Sintaksna greška u programskoj liniji " + (Red + 1) + ". " , " Sintaksna greška !" , MessageBoxButtons.OK , MessageBoxIcon.Hand);
				Uspeh = false;
			}
			return Uspeh;
		}
		/// <summary>
		/// The same full parse for the numbered box, with two progress controls that follow the
		/// parser from 0 up to the line count plus one.
		/// </summary>
		private Boolean Proveri_Sintaksu_Numerisanog_Dokumenta()
		{
			Provera_Sintakse_Brojač.Minimum = 0;
			Provera_Sintakse_Brojač.Maximum = Numerisani_Program.Lines.Length + 1;
			Provera_Sintakse_Brojač.Value = 0;
			Provera_Sintakse_Brojač_1.Minimum = 0;
			Provera_Sintakse_Brojač_1.Maximum = Numerisani_Program.Lines.Length + 1;
			Provera_Sintakse_Brojač_1.Value = 0;
			Labela_Provera_Sintakse.Visible = true;
			Provera_Sintakse_Brojač.Visible = true;
			Labela_Provera_Sintakse.BringToFront();
			Provera_Sintakse_Brojač.BringToFront();
			Labela_Provera_Sintakse_1.Visible = true;
			Provera_Sintakse_Brojač_1.Visible = true;
			Labela_Provera_Sintakse_1.BringToFront();
			Provera_Sintakse_Brojač_1.BringToFront();
			// Refresh paints the controls now, because the parse loop below holds the UI thread
			// until it ends.
			this.Refresh();
			Boolean Uspeh = true;
			string Gramatika = Numerisani_Program.Text + "\r\n";
			Basic_Parser.Open(ref Gramatika);
			ParseMessage Zaključak = ParseMessage.TokenRead;
			while (Zaključak != ParseMessage.Accept && !Zaključak.ToString().Contains("Error"))
			{
				Zaključak = Basic_Parser.Parse();
				Provera_Sintakse_Brojač.Value = Basic_Parser.CurrentPosition().Line;
				Provera_Sintakse_Brojač_1.Value = Basic_Parser.CurrentPosition().Line;
			}
			if (Zaključak != ParseMessage.Accept)
			{
				int Red = Basic_Parser.CurrentPosition().Line;
				int Kolona = Basic_Parser.CurrentPosition().Column;
				int Cifra = Numerisani_Program.GetFirstCharIndexFromLine(Red);
				int Početak_Broj = (int) Broj_Prve_Linije.Value;
				int Početak_Korak = (int) Korak.Value;
				Numerisani_Program.Select(Cifra + Kolona , 1);
				// The message shows the BASIC line number rather than the row. With first number
				// 10, step 10 and an error on row 2, it reports 30.
				MessageBox.Show(" Sintaksna greška u programskoj liniji " + ((Početak_Broj + Red * Početak_Korak)) + ". " , " Sintaksna greška !" , MessageBoxButtons.OK , MessageBoxIcon.Hand);
				Uspeh = false;
			}
			// The controls are hidden again whether or not the parse succeeded.
			Labela_Provera_Sintakse.Visible = false;
			Provera_Sintakse_Brojač.Visible = false;
			Labela_Provera_Sintakse_1.Visible = false;
			Provera_Sintakse_Brojač_1.Visible = false;
			return Uspeh;
		}
		/// <summary>
		/// Removes every space outside double-quoted strings across the whole numbered text, so 10
		/// PRINT "A B" becomes 10PRINT"A B". Each quote flips Copy_On and is itself kept in both
		/// states, and that state carries over line breaks.
		/// </summary>
		private void Erase_Space_Characters()
		{
			String Space_Free = string.Empty;
			Boolean Copy_On = true;
			char Char;
			string Programski_tekst = Numerisani_Program.Text;
			for (int i = 0 ; i < Programski_tekst.Length ; i++)
			{
				Char = Programski_tekst[i];
				if (Char == '"')
					Copy_On = !Copy_On;
				if (Copy_On == true && Char != ' ')
					Space_Free += Char;
				else if (Copy_On == false)
					Space_Free += Char;
			}
			Numerisani_Program.Clear();
			Numerisani_Program.Text = Space_Free;
		}
		/// <summary>
		/// Cuts each numbered line at its first "REM" and ends it with ':'. So 10 PRINT X:REM HI
		/// becomes 10 PRINT X:: and a line holding only a REM keeps its number as 20 :. Lines
		/// without REM are copied as they are.
		/// </summary>
		private void Erase_REM()
		{
			string [] REM = {"REM"};
			string New_Text = string.Empty;
			foreach (string Line in Numerisani_Program.Lines)
			{
				string [] Grešna_Mesta = Line.Split(REM , StringSplitOptions.None);
				if (Grešna_Mesta.Length > 1)
				{
					New_Text += Grešna_Mesta[0] + ":\n";
				}
				else
				{
					New_Text += Line + "\n";
				}
			}
			// Trimming the trailing '\n' keeps Split from adding an empty last line, and it also
			// drops blank lines at the end.
			New_Text = New_Text.TrimEnd('\n');
			Numerisani_Program.Clear();
			Numerisani_Program.Lines = New_Text.Split('\n');
		}

		#endregion

		#region froms
		/// <summary>
		/// Replaces the source box with the lines of the chosen file; on Cancel the box is left as
		/// it is.
		/// </summary>
		void Učitaj_Osnovni_Dokument() // load default document
		{
			Učitaj_Dokument_Dijalog.InitialDirectory = "ORAO OSNOVNI";
			Učitaj_Dokument_Dijalog.FileName = " Izaberite dokument";
			Učitaj_Dokument_Dijalog.DefaultExt = ".osnovni.txt";
			Učitaj_Dokument_Dijalog.Filter = "Osnovni dokumenti|*.osnovni.txt|Tekstualni dokumenti|*.txt|Svi dokumenti|*.*";
			Učitaj_Dokument_Dijalog.Title = " Izaberite dokument sa izvornim BASIC programskim kodom   ";
			Učitaj_Dokument_Dijalog.Multiselect = false;
			Učitaj_Dokument_Dijalog.SupportMultiDottedExtensions = true;
			Učitaj_Dokument_Dijalog.RestoreDirectory = true;
			DialogResult rezultat = Učitaj_Dokument_Dijalog.ShowDialog();
			if (rezultat == DialogResult.OK)
			{
				string imeputanje = Učitaj_Dokument_Dijalog.FileName;
				Izvorni_Program.Clear();
				Izvorni_Program.Lines = File.ReadAllLines(imeputanje);
			}
		}
		/// <summary>
		/// Writes the source box lines to the chosen file with the default encoding of
		/// File.WriteAllLines.
		/// </summary>
		void Snimi_Osnovni_Dokument() // save base document
		{
			Snimi_Dokument_Dijalog.InitialDirectory = "ORAO OSNOVNI";
			Snimi_Dokument_Dijalog.FileName = " Izaberite dokument";
			Snimi_Dokument_Dijalog.DefaultExt = ".osnovni.txt";
			Snimi_Dokument_Dijalog.Filter = "Osnovni dokumenti|*.osnovni.txt|Tekstualni dokumenti|*.txt|Svi dokumenti|*.*";
			Snimi_Dokument_Dijalog.Title = " Izaberite dokument za snimanje izvornog BASIC programskog koda   ";
			Snimi_Dokument_Dijalog.SupportMultiDottedExtensions = true;
			Snimi_Dokument_Dijalog.RestoreDirectory = true;
			DialogResult rezultat = Snimi_Dokument_Dijalog.ShowDialog();
			if (rezultat == DialogResult.OK)
			{
				string imeputanje = Snimi_Dokument_Dijalog.FileName;
				System.IO.File.WriteAllLines(imeputanje , Izvorni_Program.Lines);
			}
		}
		/// <summary>
		/// Renumbers the source before saving, so the file holds the current source rather than any
		/// edits made by hand in the numbered box.
		/// </summary>
		private void Snimi_Numerisani_Dokument()
		{
			Encoding kod = Encoding.GetEncoding("windows-1251");
			Snimi_Dokument_Dijalog.InitialDirectory = "ORAO BASIC";
			Snimi_Dokument_Dijalog.FileName = " Izaberite dokument";
			Snimi_Dokument_Dijalog.DefaultExt = ".basic.txt";
			Snimi_Dokument_Dijalog.Filter = "Basic dokumenti|*.basic.txt|Tekstualni dokumenti|*.txt|Svi dokumenti|*.*";
			Snimi_Dokument_Dijalog.Title = " Izaberite dokument za snimanje numerisanog BASIC programskog koda   ";
			Snimi_Dokument_Dijalog.SupportMultiDottedExtensions = true;
			Snimi_Dokument_Dijalog.RestoreDirectory = true;
			DialogResult rezultat = Snimi_Dokument_Dijalog.ShowDialog();
			if (rezultat == DialogResult.OK)
			{
				Numeriši_Osnovni_Dokument();
				string imeputanje = Snimi_Dokument_Dijalog.FileName;
				
				// With the YUSCII option, each Serbian letter is replaced by its ASCII position
				// and the file is written in windows-1251. Without it, the lines are written
				// unchanged with the default encoding.
				if (BASIC_YUSCII_CODE_TABLE_CHECKBOX.Checked)
				{
					TextBox Pomoćni_Prikaz1 = new TextBox();
					// Existing '^' characters become '`' first. If this ran after the Š mapping,
					// every Š would end up as '`' as well.
					Pomoćni_Prikaz1.Text = Numerisani_Program.Text.
							Replace("^", "`").
							Replace("Ć" , "\\"). // 0x5C
							Replace("ć" , "|"). 
							Replace("Č" , "["). 
							Replace("č" , "{"). 
							Replace("Đ" , "]"). 
							Replace("đ" , "}"). 
							Replace("Š" , "^"). 
							Replace("š" , "~"). 
							Replace("Ž" , "_"). 
							Replace("ž" , "\u007F"); // 0x7F
					File.WriteAllLines(imeputanje , Pomoćni_Prikaz1.Lines , kod);
					Pomoćni_Prikaz1.Dispose();
				}
				else
				{
					File.WriteAllLines(imeputanje , Numerisani_Program.Lines);
				}
			}
		}
		/// <summary>
		/// Exports the numbered box, YUSCII-mapped, in two steps: first a source file and a
		/// converted text file under one chosen base name, then a TAP document. Cancelling the
		/// first dialog skips only the two text files.
		/// </summary>
		void Izvezi_U_TAP_Dokument_OpcijaClick(object sender , EventArgs e)
		{
			if (BASIC_YUSCII_CODE_TABLE_CHECKBOX.Checked)
			{
				Encoding kod = Encoding.GetEncoding("windows-1251");
				TextBox Pomoćni_Prikaz1 = new TextBox();
				// The same mapping as for saving the numbered text, with '^' moved to '`' before Š
				// takes its place.
				Pomoćni_Prikaz1.Text = Numerisani_Program.Text.
						Replace("^", "`"). 
						Replace("Ć" , "\\"). 
						Replace("ć" , "|"). 
						Replace("Č" , "["). 
						Replace("č" , "{"). 
						Replace("Đ" , "]"). 
						Replace("đ" , "}"). 
						Replace("Š" , "^"). 
						Replace("š" , "~"). 
						Replace("Ž" , "_"). 
						Replace("ž" , "\u007F");
				Snimi_Dokument_Dijalog.InitialDirectory = "ORAO TEMP";
				Snimi_Dokument_Dijalog.FileName = " Izaberite naziv novih dokumenta";
				Snimi_Dokument_Dijalog.DefaultExt = "txt";
				Snimi_Dokument_Dijalog.Filter = "Tekstualni dokumenti|*.txt|Svi dokumenti|*.*";
				Snimi_Dokument_Dijalog.Title = " Snimanje osnovnog i finalnog basic dokumenta u odabranu fasciklu   ";
				Snimi_Dokument_Dijalog.SupportMultiDottedExtensions = true;
				Snimi_Dokument_Dijalog.RestoreDirectory = true;
				DialogResult rezultat = Snimi_Dokument_Dijalog.ShowDialog();
				string imeOsnovnog;
				if (rezultat == DialogResult.OK)
				{
					string imeputanje = Snimi_Dokument_Dijalog.FileName;
					// Everything from the first '.' in the file name is dropped; a dot in a folder
					// name stays.
					imeOsnovnog = Path.Combine(Path.GetDirectoryName(imeputanje) , Path.GetFileName(imeputanje).Split('.')[0]);
					// Choosing "prog.txt" writes "prog.osnovni.txt" with the source in the default
					// encoding and "prog.basic.txt" with the mapped text in windows-1251.
					System.IO.File.WriteAllLines(imeOsnovnog + ".osnovni.txt" , Izvorni_Program.Lines);
					File.WriteAllLines(imeOsnovnog + ".basic.txt" , Pomoćni_Prikaz1.Lines , kod);
				}
				Snimi_Dokument_Dijalog.InitialDirectory = "ORAO TAP";
				Snimi_Dokument_Dijalog.FileName = " Izaberite naziv TAP dokumenta";
				Snimi_Dokument_Dijalog.DefaultExt = "basic.tap";
				Snimi_Dokument_Dijalog.Filter = "Basic tap|*.basic.tap|Tekstualni dokumenti|*.txt|Svi dokumenti|*.*";
				Snimi_Dokument_Dijalog.Title = " Snimanje TAP dokumenta u odabranu fasciklu   ";
				Snimi_Dokument_Dijalog.SupportMultiDottedExtensions = true;
				Snimi_Dokument_Dijalog.RestoreDirectory = true;
				Boolean Išlazak = false;
				// The same name loop as CREATE_BASIC_TAP: a name longer than ten characters
				// reopens the dialog, and Cancel ends the loop.
				while (!Išlazak)
				{
					DialogResult rezultat2 = Snimi_Dokument_Dijalog.ShowDialog();
					if (rezultat2 == DialogResult.OK)
					{
						string imeputanje = Snimi_Dokument_Dijalog.FileName;
						string [] bitovi = imeputanje.Split(System.IO.Path.DirectorySeparatorChar);
						string putanje = string.Empty;
						for (int i = 0 ; i < bitovi.Length - 1 ; i++)
							putanje += bitovi[i] + System.IO.Path.DirectorySeparatorChar;
						string ime = imeputanje.Replace(putanje , "");
						bitovi = ime.Split('.');
						ime = bitovi[0];
						string ime2 = ime;
						ime2 = ime2.
							Replace("Ć" , "\\"). // <== DEC 92
							Replace("ć" , "|"). // <== DEC 124
							Replace("Č" , "["). // <== DEC 91 
							Replace("č" , "{"). // <== DEC 123 
							Replace("Đ" , "]"). // <== DEC 93 
							Replace("đ" , "}"). // <== DEC 125 
							Replace("Š" , "^"). // DEC 94 
							Replace("š" , "~"). // DEC 126 
							Replace("Ž" , "_"). // DEC 95 
							Replace("ž" , "\u007F"); // DEC 127
						if (ime2.Length < 11)
						{
							while (ime2.Length < 10)
							{
								ime2 = ime2 + " ";
							}
							ime = ime.
								Replace("Ć" , "C").
								Replace("ć" , "c"). 
								Replace("Č" , "C"). 
								Replace("č" , "c"). 
								Replace("Đ" , "D"). 
								Replace("đ" , "d"). 
								Replace("Š" , "S"). 
								Replace("š" , "s"). 
								Replace("Ž" , "Z"). 
								Replace("ž" , "z");
							BASIC_TAP Basic_Program_Code = new BASIC_TAP();
							// The TAP is built from the mapped numbered text, not from the hidden
							// BASIC box.
							string TAP_file = Basic_Program_Code.TAP(Pomoćni_Prikaz1.Text , ime2);
							Pomoćni_Prikaz1.Dispose();
							imeputanje = putanje + ime + ".basic.tap";
							File.WriteAllText(imeputanje , TAP_file , kod);
							Išlazak = true;
							// Reset returns the dialog to its default settings after a successful
							// write.
							Snimi_Dokument_Dijalog.Reset();
						}
						else
						{
							MessageBox.Show(" Maksimalna dužina naziva programa je deset slova." , " Greška !" , MessageBoxButtons.OK , MessageBoxIcon.Hand);
							Išlazak = false;
						}
					}
					else
					{
						Išlazak = true;
					}
				}
			}
			else
			{
				MessageBox.Show(" YUSCII kodna strana mora biti selektovana   \n pre konverzije u TAP dokument.   \n\n Proverite na tabu Opcije.   \n\n" , " Greška !" , MessageBoxButtons.OK , MessageBoxIcon.Hand);
			}
		}
		private void Snimi_Osnovni_Dokument_OpcijaClick(object sender , EventArgs e)
		{
			Snimi_Osnovni_Dokument();
		}
		private void Učitaj_Osnovni_Dokument_OpcijaClick(object sender , EventArgs e)
		{
			Učitaj_Osnovni_Dokument();
		}
		private void Snimi_Numerisani_Dokument_OpcijaClick(object sender , EventArgs e)
		{
			Snimi_Numerisani_Dokument();
		}
		/// <summary>
		/// With the source syntax option on, the current line is parsed alone when the caret is
		/// about to leave it: Up or Down, Left at the line start, or Right at the line end. On an
		/// error the failing character is selected, the message shows the one-based row, and the
		/// key is marked handled.
		/// </summary>
		private void Osnovni_DokumentKeyDown(object sender , KeyEventArgs e)
		{
			if (Izvorni_Program.Text != string.Empty)
			{
				int Indeks_Brojanje_karaktera = Izvorni_Program.GetFirstCharIndexOfCurrentLine();
				// Mono numbers the lines from 1 and .NET from 0, so the first line's number is taken off.
				int Početak_Indeksa = Izvorni_Program.GetLineFromCharIndex(Indeks_Brojanje_karaktera) - Izvorni_Program.GetLineFromCharIndex(0);
				// Kraj_Indeksa is the caret index at the end of the current line, that is, its
				// start plus its length.
				int Kraj_Indeksa = Indeks_Brojanje_karaktera + Izvorni_Program.Lines[Početak_Indeksa].Length;
				if (Proveri_Sintaksu_Osnovnog_Dokumenta.Checked)
				{
					if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || (e.KeyCode == Keys.Left && Izvorni_Program.SelectionStart == Indeks_Brojanje_karaktera) || (e.KeyCode == Keys.Right && Izvorni_Program.SelectionStart == Kraj_Indeksa)) && Izvorni_Program.Lines[Početak_Indeksa].Trim() != string.Empty)
					{
						string Gramatika = Izvorni_Program.Lines[Početak_Indeksa] + "\r\n";
						Basic_Parser.Open(ref Gramatika);
						ParseMessage Zaključak = ParseMessage.TokenRead;
						while (Zaključak != ParseMessage.Accept && !Zaključak.ToString().Contains("Error"))
						{
							Zaključak = Basic_Parser.Parse();
						}
						if (Zaključak != ParseMessage.Accept)
						{
							int Red = Početak_Indeksa;
							int Kolona = Basic_Parser.CurrentPosition().Column;
							int Cifra = Izvorni_Program.GetFirstCharIndexFromLine(Red);
							Izvorni_Program.Select(Cifra + Kolona , 1);
							MessageBox.Show(" Sintaksna greška u programskoj liniji " + (Red + 1) + ". " , " Sintaksna greška !" , MessageBoxButtons.OK , MessageBoxIcon.Hand);
							e.Handled = true;
							return;
						}
					}
				}
				// Ctrl+A selects the whole text of the box.
				if (e.Control == true && e.KeyCode == Keys.A)
				{
					Izvorni_Program.SelectAll();
				}
			}
		}
		/// <summary>
		/// Keeps each source line within Maksimalno_Karaktera while typing. With the syntax option
		/// on, it also parses the line when Enter is pressed at its end.
		/// </summary>
		void Osnovni_DokumentKeyPress(object sender , KeyPressEventArgs e)
		{
			if (Izvorni_Program.Text != string.Empty)
			{
				int Indeks_Brojanje_karaktera = Izvorni_Program.GetFirstCharIndexOfCurrentLine();
				int Početak_Indeksa = Izvorni_Program.GetLineFromCharIndex(Indeks_Brojanje_karaktera) - Izvorni_Program.GetLineFromCharIndex(0);
				int Kraj_Indeksa = Indeks_Brojanje_karaktera + Izvorni_Program.Lines[Početak_Indeksa].Length;
				// A tab counts as eight characters toward the length.
				int Dužina_Programskog_Reda = Izvorni_Program.Lines[Početak_Indeksa].Replace("\t" , "        ").Length;
				// A tab is refused if it would pass the limit: with a limit of 40 and a
				// 35-character line, 35 + 8 = 43, so it is refused.
				if (e.KeyChar == '\t')
				{
					Dužina_Programskog_Reda += 8;
					if (Dužina_Programskog_Reda > Maksimalno_Karaktera.Value)
						e.Handled = true;
				}
				else
				{
					// Other keys are refused once the line is exactly at the limit. 8 (Backspace)
					// and 13 (Enter, the same value as '\r') still go through.
					if (Dužina_Programskog_Reda == Maksimalno_Karaktera.Value && e.KeyChar != 8 && e.KeyChar != '\r' && e.KeyChar != 13)
					{
						e.Handled = true;
					}
				}
				if (Proveri_Sintaksu_Osnovnog_Dokumenta.Checked && Izvorni_Program.SelectionStart == Kraj_Indeksa)
				{
					// Both tests compare the same value, so this holds only for Enter.
					if (e.KeyChar == '\r' && e.KeyChar == 13)
					{
						if (Izvorni_Program.Lines[Početak_Indeksa].Trim() != string.Empty)
						{
							string Gramatika1 = Izvorni_Program.Lines[Početak_Indeksa] + "\r\n";
							Basic_Parser.Open(ref Gramatika1);
							ParseMessage Zaključak1 = ParseMessage.TokenRead;
							while ((Zaključak1 != ParseMessage.Accept) && (!Zaključak1.ToString().Contains("Error")))
							{
								Zaključak1 = Basic_Parser.Parse();
							}
							if (Zaključak1 != ParseMessage.Accept)
							{
								int Red = Početak_Indeksa;
								int Kolona = Basic_Parser.CurrentPosition().Column;
								int Cifra = Izvorni_Program.GetFirstCharIndexFromLine(Red);
								Izvorni_Program.Select(Cifra + Kolona , 1);
								MessageBox.Show(" Sintaksna greška u programskoj liniji " + (Red + 1) + ". " , " Sintaksna greška !" , MessageBoxButtons.OK , MessageBoxIcon.Hand);
								// Marking the key handled keeps Enter from breaking the line that
								// failed.
								e.Handled = true;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The numbered-box version of the check on leaving a line. Its message reports the BASIC
		/// number computed from the first number and step, as the full check does.
		/// </summary>
		private void Numerisani_ProgramKeyDown(object sender , KeyEventArgs e)
		{
			if (Numerisani_Program.Text != string.Empty)
			{
				int Indeks_Brojanje_karaktera = Numerisani_Program.GetFirstCharIndexOfCurrentLine();
				int Početak_Indeksa = Numerisani_Program.GetLineFromCharIndex(Indeks_Brojanje_karaktera) - Numerisani_Program.GetLineFromCharIndex(0);
				int Kraj_Indeksa = Indeks_Brojanje_karaktera + Numerisani_Program.Lines[Početak_Indeksa].Length;
				if (((Proveri_Sintaksu_Finalnog_Dokumenta.Checked && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)) || (e.KeyCode == Keys.Left && Numerisani_Program.SelectionStart == Indeks_Brojanje_karaktera) || (e.KeyCode == Keys.Right && Numerisani_Program.SelectionStart == Kraj_Indeksa)) && Numerisani_Program.Lines[Početak_Indeksa].Trim() != string.Empty)
				{
					string Gramatika = Numerisani_Program.Lines[Početak_Indeksa] + "\r\n";
					Basic_Parser.Open(ref Gramatika);
					ParseMessage Zaključak = ParseMessage.TokenRead;
					while (Zaključak != ParseMessage.Accept && !Zaključak.ToString().Contains("Error"))
					{
						Zaključak = Basic_Parser.Parse();
					}
					if (Zaključak != ParseMessage.Accept)
					{
						int Red = Početak_Indeksa;
						int Kolona = Basic_Parser.CurrentPosition().Column;
						int Cifra = Numerisani_Program.GetFirstCharIndexFromLine(Red);
						int Početak_Broj = (int) Broj_Prve_Linije.Value;
						int Početak_Korak = (int) Korak.Value;
						Numerisani_Program.Select(Cifra + Kolona , 1);
						MessageBox.Show(" Sintaksna greška u programskoj liniji " + (Početak_Broj + Red * Početak_Korak) + ". " , " Sintaksna greška !" , MessageBoxButtons.OK , MessageBoxIcon.Hand);
						e.Handled = true;
						return;
					}
				}
			}
			if (e.Control == true && e.KeyCode == Keys.A)
			{
				Numerisani_Program.SelectAll();
			}
		}
		/// <summary>
		/// The same length limit for the numbered box, returning as soon as a key is refused. The
		/// Enter syntax check runs only for keys other than tab.
		/// </summary>
		void Numerisani_ProgramKeyPress(object sender , KeyPressEventArgs e)
		{
			if (Numerisani_Program.Text != string.Empty)
			{
				int Indeks_Brojanje_karaktera = Numerisani_Program.GetFirstCharIndexOfCurrentLine();
				int Početak_Indeksa = Numerisani_Program.GetLineFromCharIndex(Indeks_Brojanje_karaktera) - Numerisani_Program.GetLineFromCharIndex(0);
				int Kraj_Indeksa = Indeks_Brojanje_karaktera + Numerisani_Program.Lines[Početak_Indeksa].Length;
				int Dužina_Programskog_Reda = Numerisani_Program.Lines[Početak_Indeksa].Replace("\t" , "        ").Length;
				if (e.KeyChar == '\t')
				{
					Dužina_Programskog_Reda += 8;
					if (Dužina_Programskog_Reda > Maksimalno_Karaktera.Value)
					{
						e.Handled = true;
						return;
					}
				}
				else
				{
					if (Dužina_Programskog_Reda == Maksimalno_Karaktera.Value && e.KeyChar != 8 && e.KeyChar != '\r' && e.KeyChar != 13)
					{
						e.Handled = true;
						return;
					}
					if (Proveri_Sintaksu_Finalnog_Dokumenta.Checked && Numerisani_Program.SelectionStart == Kraj_Indeksa)
					{
						if (e.KeyChar == '\r' && e.KeyChar == 13)
						{
							if (Numerisani_Program.Lines[Početak_Indeksa].Trim() != string.Empty)
							{
								string Gramatika1 = Numerisani_Program.Lines[Početak_Indeksa] + "\r\n";
								Basic_Parser.Open(ref Gramatika1);
								ParseMessage Zaključak1 = ParseMessage.TokenRead;
								while (Zaključak1 != ParseMessage.Accept && !Zaključak1.ToString().Contains("Error"))
								{
									Zaključak1 = Basic_Parser.Parse();
								}
								if (Zaključak1 != ParseMessage.Accept)
								{
									int Red = Početak_Indeksa;
									int Kolona = Basic_Parser.CurrentPosition().Column;
									int Cifra = Numerisani_Program.GetFirstCharIndexFromLine(Red);
									int Početak_Broj = (int) Broj_Prve_Linije.Value;
									int Početak_Korak = (int) Korak.Value;
									Numerisani_Program.Select(Cifra + Kolona , 1);
									MessageBox.Show(" Sintaksna greška u programskoj liniji " + (Početak_Broj + Red * Početak_Korak) + ". " , " Sintaksna greška !" , MessageBoxButtons.OK , MessageBoxIcon.Hand);
									e.Handled = true;
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Runs when the tab selection changes. Going to tab 1 rebuilds the numbered box from the
		/// source: numbered or copied, then fully parsed if that option is on, then spaces and REM
		/// text removed if chosen, and last the line lengths checked. A failed numbering or syntax
		/// check sends the user back to tab 0.
		/// </summary>
		private void BASIC_TABSelecting(object sender , TabControlCancelEventArgs e)
		{
			Boolean Uspeh = true;
			if (BASIC_TAB.SelectedIndex == 1)
			{
				if (Uspeh)
				{
					if (Numeriši_Linije.Checked)
					{
						Uspeh = Numeriši_Osnovni_Dokument();
					}
					else
					{
						Uspeh = Kopiraj_Osnovni_Dokument();
					}
					if (Uspeh)
					{
						if (Uspeh && Proveri_Sintaksu_Finalnog_Dokumenta.Checked)
						{
							Uspeh = Proveri_Sintaksu_Numerisanog_Dokumenta();
						}
						if (Uspeh)
						{
							// Holds the length before removal; the difference afterwards is the
							// number of characters saved, so 500 before and 430 after reports 70.
							int Ostatak_Programskog_Koda = Numerisani_Program.Text.Length;
							if (Ukloni_Space_Karaktere.Checked)
							{
								Erase_Space_Characters();
							}
							if (Ukloni_REM_Komentare.Checked)
							{
								Erase_REM();
							}
							Ostatak_Programskog_Koda = Ostatak_Programskog_Koda - Numerisani_Program.Text.Length;
							if (Ostatak_Programskog_Koda > 0)
							{
								MessageBox.Show("Programski kod je kraći za " + Ostatak_Programskog_Koda + " bajtova.   \n" , " Obaveštenje o stepenu kompresije programskog koda " , MessageBoxButtons.OK , MessageBoxIcon.Asterisk);
							}
						}
						// The length check runs whenever numbering or copying succeeded, even if
						// the syntax check failed.
						Uspeh = Proveri_Dužinu_Reda();
					}
					else
					{
						BASIC_TAB.SelectedIndex = 0;
					}
				}
				else
				{
					BASIC_TAB.SelectedIndex = 0;
				}
			}
		}
		/// <summary>
		/// Shows the menu options that fit the visible tab: load and save source on tab 0, TAP
		/// export and save of the numbered text on tab 1. It also moves focus and the caret into
		/// that tab's box.
		/// </summary>
		private void BASIC_TABSelectedIndexChanged(object sender , EventArgs e)
		{
			if (BASIC_TAB.SelectedIndex == 0)
			{
				Izvezi_U_TAP_Dokument_Opcija.Visible = false;
				toolStripSeparator4.Visible = false;
				Učitaj_Osnovni_Dokument_Opcija.Visible = true;
				Snimi_Osnovni_Dokument_Opcija.Visible = true;
				Snimi_Finalni_Dokument_Opcija.Visible = false;
				Izvorni_Program.Select();
				Izvorni_Program.ScrollToCaret();
			}
			else if (BASIC_TAB.SelectedIndex == 1)
			{
				Izvezi_U_TAP_Dokument_Opcija.Visible = true; 
				toolStripSeparator4.Visible = true; 
				Učitaj_Osnovni_Dokument_Opcija.Visible = false; 
				Snimi_Osnovni_Dokument_Opcija.Visible = false;
				Snimi_Finalni_Dokument_Opcija.Visible = true;
				Numerisani_Program.Select();
				Numerisani_Program.ScrollToCaret();
			}
		}
		#endregion
	}
}
