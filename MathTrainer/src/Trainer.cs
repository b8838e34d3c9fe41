/*
 * Runs the whole trainer in one long method. It centres an 800x600 drawing area, shows a
 * thirteen-item main menu, runs the chosen quiz topic, then shows a four-item menu that returns to
 * the main menu, saves the mark, or ends. Run never reads input itself. The key and mouse handlers
 * it registers write shared static fields such as ch, key_old, mx and my, and every wait loop
 * polls those fields with short sleeps. Each topic builds a question in prim with its expected
 * answer in z_zn, rejects repeats by scanning prim1, grades the typed answer with otvet and adds
 * to otm[schet]. Topics are goto labels in a fixed chain, and every exit meets at konec.
 */
using System;
using GraphABC;

namespace MathTrainer
{
	using GraphABC = global::GraphABC.GraphABC;
	using PABCSystem = global::PABCSystem.PABCSystem;
	
	public partial class Trainer
	{
		/// <summary>
		/// Run returns only after reaching konec, because the outer while(true) is left only by
		/// goto konec. otm, tema, prim1, schet_rez and otm_rezS are indexed with no null checks, so
		/// the tables that ResetState creates must already exist when Run is called.
		/// </summary>
		public static void Run()
		{
			// sn is set to true and never changed here, so the duplicate-question checks that test
			// it in the first six topics always run.
			bool sn;
			sn = true;
			// Later code in Run changes only the font's size, colour and style, never its name, so
			// every text drawn here uses this face.
			GraphABC.SetFontName("Times New Roman");
			// Truncates toward zero, so any fractional part of the scaled load result is dropped
			// before it is stored in sum1.
			sum1 = PABCSystem.Trunc(rez_load() * 100d / 161d);
			zebra();
			GraphABC.MaximizeWindow();
			// schet is set to a topic's own slot, 83 to 94, only when that topic starts. The save
			// code that runs after a topic therefore always works on the slot of the topic just
			// finished.
			schet = 0;
			
			// The handlers are attached before any polling loop starts. Every wait loop below
			// reads only ch, key_old, mx and my, so without these assignments no menu or question
			// could ever receive input.
			GraphABC.OnKeyPress = Keypress;
			GraphABC.OnKeyDown = KeyDown;
			GraphABC.OnMouseDown = MouseDown;
			GraphABC.OnMouseMove = MouseMove;
			
			// The whole window is cleared to black, so the margins around the centred area stay
			// black once drawing moves to the shifted origin.
			GraphABC.ClearWindow(System.Drawing.Color.Black);
			// Centres an 800x600 drawing area in the maximised window, so every drawing call below
			// uses coordinates inside that area.
			GraphABC.SetCoordinateOrigin((GraphABC.WindowWidth()-800)/2,(GraphABC.WindowHeight()-600)/2);
			// The same offsets are kept separately because mx and my are tested in window
			// coordinates, while drawing uses the shifted origin. Every hit test below adds
			// xsrwindow or ysrwindow to its box.
			xsrwindow = (GraphABC.WindowWidth()-800)/2;
			// For example, a 1280x1024 window gives offsets 240 and 212, so the first main-menu
			// row is hit for window x 441..879 and y 253..281. Integer division drops half a pixel
			// when a difference is odd.
			ysrwindow = (GraphABC.WindowHeight()-600)/2;
			
			// ball is the full mark. Each question is worth ball divided by the topic's question
			// count, so a run with every answer right reaches exactly 10, whether it has 20
			// questions or 50.
			ball = 10;
			while (true)
			{
				// 249 is never 13 (Enter), so the menu loop below always starts. Nothing inside
				// the loop reads a key, so ch has to be changed by the handlers registered above.
				ch = PABCSystem.Chr(249);
				// Every return to the main menu comes back through this point, so oknogl and the
				// menu setup below run again before each menu is shown.
				oknogl();
				// Topics leave the brush in hatch style, so solid style is restored here before
				// the menu is drawn.
				GraphABC.SetBrushStyle(BrushStyleType.bsSolid);
				// The highlight starts on the first item each time the menu appears, whatever was
				// chosen before.
				men = 1;
				znach();
				
				// Drawing the menu once before polling makes it visible even if no key or mouse
				// event ever arrives. The 13 matches the thirteen rows that are hit-tested below.
				t1 = menusl(13);
				
				// Polls until Enter arrives. t1 keeps whatever item the last menusl call returned.
				while (PABCSystem.Ord(ch) != 13)
				{
					// The 100 ms sleep sets the polling rate, so key and mouse changes are noticed
					// about ten times a second at most.
					PABCSystem.Sleep(100);
					// 38 and 40 are the Up and Down arrow key codes. Resetting key_old to 20
					// afterwards makes each arrow press redraw the menu only once.
					if (key_old == 40 || key_old == 38)
						t1 = menusl(13);
					key_old = 20;
					
					// Menu rows are 30 px tall with a 40 px pitch, starting at y=40. The pointer
					// selects only inside a row, not in the 10 px gaps, and only when that row is
					// not already selected, so the menu is not redrawn on every poll.
					if ((mx > 200 + xsrwindow && mx < 640 + xsrwindow && my > 40 + ysrwindow && my < 70 + ysrwindow) && men != 1)
					{
						men = 1; mmd = 5;
						t1 = menusl(13);
					}
					// Each later test moves the row down by 40 px, so row n spans 40n to 40n+30 in
					// drawing coordinates. For example, row 4 spans 160..190.
					if ((mx > 200 + xsrwindow && mx < 640 + xsrwindow && my > 80 + ysrwindow && my < 110 + ysrwindow) && men != 2)
					{
						men = 2; mmd = 5;
						t1 = menusl(13);
					}
					if ((mx > 200 + xsrwindow && mx < 640 + xsrwindow && my > 120 + ysrwindow && my < 150 + ysrwindow) && men != 3)
					{
						men = 3; mmd = 5;
						t1 = menusl(13);
					}
					if ((mx > 200 + xsrwindow && mx < 640 + xsrwindow && my > 160 + ysrwindow && my < 190 + ysrwindow) && men != 4)
					{
						men = 4; mmd = 5;
						t1 = menusl(13);
					}
					if ((mx > 200 + xsrwindow && mx < 640 + xsrwindow && my > 200 + ysrwindow && my < 230 + ysrwindow) && men != 5)
					{
						men = 5; mmd = 5;
						t1 = menusl(13);
					}
					if ((mx > 200 + xsrwindow && mx < 640 + xsrwindow && my > 240 + ysrwindow && my < 270 + ysrwindow) && men != 6)
					{
						men = 6; mmd = 5;
						t1 = menusl(13);
					}
					if ((mx > 200 + xsrwindow && mx < 640 + xsrwindow && my > 280 + ysrwindow && my < 310 + ysrwindow) && men != 7)
					{
						men = 7; mmd = 5;
						t1 = menusl(13);
					}
					if ((mx > 200 + xsrwindow && mx < 640 + xsrwindow && my > 320 + ysrwindow && my < 350 + ysrwindow) && men != 8)
					{
						men = 8; mmd = 5;
						t1 = menusl(13);
					}
					if ((mx > 200 + xsrwindow && mx < 640 + xsrwindow && my > 360 + ysrwindow && my < 390 + ysrwindow) && men != 9)
					{
						men = 9; mmd = 5;
						t1 = menusl(13);
					}
					if ((mx > 200 + xsrwindow && mx < 640 + xsrwindow && my > 400 + ysrwindow && my < 430 + ysrwindow) && men != 10)
					{
						men = 10; mmd = 5;
						t1 = menusl(13);
					}
					if ((mx > 200 + xsrwindow && mx < 640 + xsrwindow && my > 440 + ysrwindow && my < 470 + ysrwindow) && men != 11)
					{
						men = 11; mmd = 5;
						t1 = menusl(13);
					}
					if ((mx > 200 + xsrwindow && mx < 640 + xsrwindow && my > 480 + ysrwindow && my < 510 + ysrwindow) && men != 12)
					{
						men = 12; mmd = 5;
						t1 = menusl(13);
					}
					// The thirteenth row, 520..550, is the last one tested, so nothing below y=550
					// selects an item.
					if ((mx > 200 + xsrwindow && mx < 640 + xsrwindow && my > 520 + ysrwindow && my < 550 + ysrwindow) && men != 13)
					{
						men = 13; mmd = 5;
						t1 = menusl(13);
					}
				}//while ord...
				
				// Item 1 has no label and falls through into the first topic below; items 2 to 12
				// jump to their topic, and 13 ends the program.
				switch (t1)
				{
					// A value from menusl outside 1..13 matches no case here and also runs on into
					// the first topic.
					case 1: break;
					case 2: goto razm;
					case 3: goto pros;
					case 4: goto smass;
					case 5: goto sdlina;
					case 6: goto smassdl;
					case 7: goto nedcifr;
					case 8: goto chifr;
					case 9: goto klass;
					case 10: goto sedmass;
					case 11: goto szdl;
					case 12: goto sedizmer;
					case 13: goto konec;
				}//switch
				
				// schet indexes otm (83 to 94 across the twelve topics), schet-1 indexes schet_rez
				// and otm_rezS, and schet2 is the 1-based topic number used for tema. The mark is
				// reset to 0 before every run of a topic.
				schet = 83;otm[schet] = 0;schet2 = 1;
				// tema is indexed by schet2-1, and ClipShortString caps each title at 80
				// characters. The header later shows the title in two chunks, starting at
				// positions 1 and 20.
				tema[schet2-1] = PABCSystem.ClipShortString("Сравнение чисел до десятка",80);
				// Chr(249) is the idle value used throughout this method. No case in any key
				// switch handles it, so a loop that sees it just keeps polling.
				ch = PABCSystem.Chr(249);
				oknogl();
				prim = "";
				nul ();
				// j restarts at 1 for each run, so prim1 is written from slot 0 again, replacing
				// the earlier run's questions in order.
				flag=0;j = 1;
				ii = 1;
				// Exactly 20 questions are asked. Esc sets ii to 100, which ends this loop after
				// the current pass.
				while (ii <= 20)
				{
					do
					{
						// flag is cleared at the start of every draw, so a duplicate found once
						// does not reject every later candidate.
						flag = 0;
						// Random(11) yields 0..10, which gives 121 possible pairs, so 20 distinct
						// questions can always be found.
						a = PABCSystem.Random(11);
						// Str writes the decimal text into sa through ref. prim is built from
						// these strings, so the numbers shown and the numbers compared always
						// agree.
						PABCSystem.Str(a,ref sa);
						b = PABCSystem.Random(11);
						PABCSystem.Str(b,ref sb);
						// The '?' stands alone between two spaces on each side, so the sign later
						// written over it takes exactly that one character and the numbers do not
						// shift. For example, "7  ?  3" becomes "7  >  3".
						prim=sa+"  ?  "+sb;
						
						// The expected sign comes from the numbers themselves. For example, a = 4
						// and b = 9 give '<'.
						if (a > b)
							z_zn=">";
						else
							if (a < b) z_zn="<";
							else z_zn="=";
						// Redraws the pair while the same question text already appears in prim1.
						// Empty text is never treated as a duplicate.
						for (i1 = 1; i1 <= j; i1++)
							if ((prim == prim1[i1-1]) && sn && prim!="")
								flag = 1;
					}
					while (!(flag == 0));
					// Records the accepted question so later questions in this run cannot repeat
					// it.
					prim1[j-1] = PABCSystem.ClipShortString(prim,80);j = j + 1;
					// The header is redrawn for every question: the current question number in the
					// circle at (55,55), the total in the circle at (250,55), and an outline at
					// (745,55) that is filled with the mark after the answer.
					GraphABC.Font().Size=20;
					GraphABC.Font().Color=System.Drawing.Color.Red;
					// cc receives the question number as text for the left circle.
					PABCSystem.Str(ii, ref cc);
					GraphABC.SetPenColor(System.Drawing.Color.Green);
					GraphABC.SetPenWidth(3);
					
					GraphABC.DrawCircle(55, 55, 30);
					GraphABC.FillCircle(55, 55, 30);
					GraphABC.TextOut(38, 37, cc);
					GraphABC.DrawCircle(745, 55, 30);
					GraphABC.DrawCircle(250, 55, 30);GraphABC.FillCircle(250, 55, 30);GraphABC.TextOut(235, 37, "20");
					GraphABC.Font().Size=11;
					GraphABC.TextOut(93, 45, "<- Вопрос из ->");GraphABC.TextOut(555, 45, "Текущая отметка ->");
					GraphABC.Font().Size=14;
					GraphABC.TextOut(380, 25, "ТЕМА:");
					GraphABC.Font().Color=System.Drawing.Color.Black;
					GraphABC.Font().Size=11;
					// Copy takes characters 1..19 for the first header line and 20..39 for the
					// second. Any part of a title past the 39th character is not shown.
					GraphABC.TextOut(330, 50, PABCSystem.Copy(tema[schet2-1], 1, 19) + " ");
					GraphABC.TextOut(330, 70, PABCSystem.Copy(tema[schet2-1], 20, 20));
					GraphABC.SetPenColor(System.Drawing.Color.Blue);
					GraphABC.SetPenWidth(3);
					GraphABC.DrawRectangle(320, 48,520, 95);
					GraphABC.Font().Size=45;
					GraphABC.Font().Color=System.Drawing.Color.Blue;
					// The question panel is refilled and framed for each question, so nothing from
					// the previous question stays inside it.
					GraphABC.FillRoundRect(20,  100, 780, 390, 10, 10);
					GraphABC.SetPenColor(System.Drawing.Color.Red);
					GraphABC.SetPenWidth(3);
					GraphABC.DrawRectangle(20, 110, 780, 390);
					// The question is drawn at x=280 in the 45-point blue font set just before.
					GraphABC.TextOut(280, 180, prim);
					// zn holds the typed answer. It starts empty for each question, which keeps
					// the wait loop below running until a sign is entered.
					zn="";
					// Chr(248) matches no key case either, so the loop starts idle until a handler
					// stores a real key in ch.
					ch = PABCSystem.Chr(248);
					GraphABC.SetFontStyle(FontStyleType.fsBoldItalic);
					GraphABC.Font().Color=System.Drawing.Color.DarkGreen;
					GraphABC.Font().Size=40;
					GraphABC.TextOut(20, 395, "Поставьте знак >,< или =");
					GraphABC.SetFontStyle(FontStyleType.fsBold);
					GraphABC.SetBrushColor(System.Drawing.Color.LightBlue);
					// The mark circle and the panel cleared after each answer are filled with this
					// hatched light-blue brush.
					GraphABC.SetBrushStyle(BrushStyleType.bsHatch);
					GraphABC.SetPenWidth(3);
					// Pos is 1-based. StringDefaultPropertySet takes a 0-based index, which is why
					// every write below uses znak_rav-1.
					znak_rav = PABCSystem.Pos("?",prim,1);
					// Leaves only when Enter is pressed and an answer has been entered, so Enter
					// alone with nothing typed is ignored.
					while (!(PABCSystem.Ord(ch) == 13) || (PABCSystem.Length(zn) == 0))
					{
						// The font is reapplied on every pass because the Backspace case switches
						// the colour to Blue. For example, in "7  ?  3" the '?' is at position 4,
						// so sign writes go to index 3.
						GraphABC.Font().Color=System.Drawing.Color.DarkBlue;
						GraphABC.Font().Size=45;
						// Only the codes listed here act. Any other value in ch is left in place,
						// and the loop keeps polling until a handler replaces it.
						switch (PABCSystem.Ord(ch))
						{
							// Backspace puts '?' back where the chosen sign was and clears the
							// answer, so a new sign can be typed.
							case 8:
								if (PABCSystem.Length(zn) > 0) GraphABC.Font().Size=45;
								GraphABC.Font().Color=System.Drawing.Color.Blue;
								// For example, after '>' was written into "7  >  3", znak_rav is
								// 4, so index 3 becomes '?' again and Pos finds it at 4 once more.
								PABCSystem.StringDefaultPropertySet(ref prim, znak_rav-1, '?');
								znak_rav = PABCSystem.Pos("?",prim,1);
								zn="";
								GraphABC.TextOut(280, 180, prim + " ");
								// ch goes back to the idle value so the same Backspace is not
								// handled again on the next pass.
								ch = PABCSystem.Chr(249);
								break;
							// Esc forces k to 0 and stores a marker string in zn. The marker makes
							// the check after the loop skip otvet, so an aborted question scores
							// nothing, and ii = 100 ends the topic.
							case 27:
								ii = 100;
								zn = "-1234567890000000";
								ch = PABCSystem.Chr(13);
								k = 0;
								break;
							// 60, 61 and 62 are the codes of '<', '=' and '>'.
							case 60:
							case 61:
							case 62:
								// z_zn is one character long here, so a sign is accepted only
								// while zn is empty. Changing the sign needs Backspace first.
								if (PABCSystem.Length(zn) >= 0 &&
									PABCSystem.Length(zn) <= PABCSystem.Length(z_zn)-1)
								{
									// Once zn has length 1, Enter can end the loop, and the length
									// test above refuses any further sign.
									zn = ch.ToString();
									PABCSystem.StringDefaultPropertySet(ref prim,znak_rav-1,ch);
									GraphABC.TextOut(280, 180, prim + " ");
									// Re-locates the sign just written, so that a later Backspace
									// restores '?' at that same position.
									znak_rav = PABCSystem.Pos(zn, prim, 1);
									ch = PABCSystem.Chr(249);
								}
								break;
						} //switch ord ch
						// A short random pause keeps the polling loop from spinning flat out.
						PABCSystem.Sleep(PABCSystem.Random(10));
					} //while ord ch
					// In the normal case otvet receives the expected sign, the typed sign and the
					// question, and its result becomes k. After Esc, otvet is skipped and k keeps
					// the 0 set in the Esc case.
					if (zn != "-1234567890000000")
						k=(otvet(z_zn, zn, prim));
					// Adds k/20 of ball. With ball = 10 and k = 1, each question is worth 0.5, so
					// 20 right answers give 10.
					otm[schet] = otm[schet] + k / 20d * ball;
					// Rounds the mark to one decimal for display. For example, 6.5 is multiplied
					// to 65, rounded, and shown as "6.5".
					PABCSystem.Str(PABCSystem.Round(otm[schet] * 10) / 10d, ref otmetka);
					// The circle is refilled before the new value is written, so a shorter mark
					// such as "6" leaves no digits of an earlier "6.5" visible.
					GraphABC.FillCircle(745, 55, 30);
					GraphABC.Font().Color=System.Drawing.Color.Red;
					GraphABC.Font().Size=20;
					GraphABC.TextOut(725, 37, otmetka);
					// After Esc, ii goes from 100 to 101, which is still above 20, so the question
					// loop ends.
					ii = ii + 1;
					// Clears the question area so the next question is drawn on a blank panel.
					GraphABC.FillRoundRect(20, 150, 780, 580, 10, 10);
					ch = PABCSystem.Chr(249);
				}//while ii
				// rez receives the 1-based topic number, whether the topic ended after its last
				// question or by Esc.
				rez(schet2);
				GraphABC.SetBrushStyle(BrushStyleType.bsSolid);
				// men = 1 highlights the first after-topic item before menu_per draws the menu.
				men = 1;
				
				// After-topic menu with four items: back to the main menu, save and return to the
				// menu, save and end, or end without saving.
				t1 = menu_per(4);
				
				// The loop waits for a new Enter, because ch was set to the idle value after the
				// last question, including after Esc.
				while (PABCSystem.Ord(ch) != 13)
				{
					PABCSystem.Sleep(100);
					if (key_old == 40 || key_old == 38)
						t1 = menu_per(4);
					key_old = 20;
					// Rows are 35 px tall with a 50 px pitch, starting at y=255. They follow the
					// same selection rule as the main menu.
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 255 + ysrwindow && my < 290 + ysrwindow) && men != 1)
					{
						men = 1; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 305 + ysrwindow && my < 340 + ysrwindow) && men != 2)
					{
						men = 2; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 355 + ysrwindow && my < 390 + ysrwindow) && men != 3)
					{
						men = 3; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 405 + ysrwindow && my < 440 + ysrwindow) && men != 4)
					{
						men = 4; mmd = 5;
						t1 = menu_per(4);
					}
				} //while ord
				
				switch (t1)
				{
					// continue restarts the outer loop, which redraws the main menu.
					case 1: continue;
					case 2:
						// The saved result is a string of random characters whose length equals
						// the mark times ten. otm_rezS then holds length/10, which is the mark
						// again. For example, mark 7.5 gives 75 characters and the text "7.5".
						schet_rez[schet-1]="";
						// Round turns a mark such as 7.4999999, which repeated double additions
						// can produce, into 75 before Trunc makes it an int, so the count is not
						// one short. For this topic the text tables use slot schet-1 = 82.
						int otv = PABCSystem.Trunc(PABCSystem.Round(otm[schet]*10));
						for (int x = 1; x <= otv; x++)
							schet_rez[schet-1] = schet_rez[schet-1] + (char)(PABCSystem.Random(65,200));
						// Passing otm_rezS[schet-1] by ref works because that table's indexer
						// returns its slot by reference. For example, 75/10d is written as "7.5".
						PABCSystem.Str((schet_rez[schet-1].Length) / 10d, ref otm_rezS[schet-1]);
						// rez_save runs only after both tables hold the new entry for this slot.
						rez_save();
						// continue goes back to the top of the outer loop, so the main menu is
						// redrawn after saving.
						continue;
					// The same save steps as item 2 follow, then the program ends instead of
					// returning to the menu.
					case 3:
						schet_rez[schet-1]="";
						int otv1 = PABCSystem.Trunc(PABCSystem.Round(otm[schet]*10));
						for (int x = 1; x <= otv1; x++)
							schet_rez[schet-1] = schet_rez[schet-1] + (char)(PABCSystem.Random(65,200));
						PABCSystem.Str((schet_rez[schet-1].Length) / 10d, ref otm_rezS[schet-1]);
						rez_save();
						goto konec;
					// Item 4 leaves the saved tables untouched for this topic.
					case 4: goto konec;
				}
				
				// This label is reached from main menu item 2, or by running on from the first
				// topic when its after-topic switch matched no case.
				razm:
				schet = 84;otm[schet] = 0;schet2 = 2;
				tema[schet2-1] = PABCSystem.ClipShortString("Сравнение чисел до ста",80);
				ch = PABCSystem.Chr(249);
				oknogl();
				nul ();
				prim = "";
				flag=0;j = 1;
				ii = 1;
				while (ii <= 20)
				{
					do
					{
						flag = 0;
						// Random(100) gives 0..99, so each number has one or two digits, and 10000
						// possible pairs make repeats rare.
						a = PABCSystem.Random(100);
						PABCSystem.Str(a,ref sa);
						b = PABCSystem.Random(100);
						PABCSystem.Str(b,ref sb);
						prim=sa+"  ?  "+sb;
						
						if (a > b)
							z_zn=">";
						else
							if (a < b) z_zn="<";
							else z_zn="=";
						// The scan runs to i1 = j, which is one past the questions already asked.
						// It also compares against the slot about to be filled, which may still
						// hold a question from an earlier run.
						for (i1 = 1; i1 <= j; i1++)
							if ((prim == prim1[i1-1]) && sn && prim!="")
								flag = 1;
					}
					while (!(flag == 0));
					// Questions here are two numbers of up to two digits, far under the
					// 80-character cap, so later scans compare the full text.
					prim1[j-1] = PABCSystem.ClipShortString(prim,80);j = j + 1;
					GraphABC.Font().Size=20;
					GraphABC.Font().Color=System.Drawing.Color.Red;
					PABCSystem.Str(ii, ref cc);
					GraphABC.SetPenColor(System.Drawing.Color.Green);
					GraphABC.SetPenWidth(3);
					
					GraphABC.DrawCircle(55, 55, 30);
					GraphABC.FillCircle(55, 55, 30);
					GraphABC.TextOut(38, 37, cc);
					GraphABC.DrawCircle(745, 55, 30);
					GraphABC.DrawCircle(250, 55, 30);GraphABC.FillCircle(250, 55, 30);GraphABC.TextOut(235, 37, "20");
					GraphABC.Font().Size=11;
					GraphABC.TextOut(93, 45, "<- Вопрос из ->");GraphABC.TextOut(555, 45, "Текущая отметка ->");
					GraphABC.Font().Size=14;
					GraphABC.TextOut(380, 25, "ТЕМА:");
					GraphABC.Font().Color=System.Drawing.Color.Black;
					GraphABC.Font().Size=11;
					GraphABC.TextOut(330, 50, PABCSystem.Copy(tema[schet2-1], 1, 19) + " ");
					GraphABC.TextOut(330, 70, PABCSystem.Copy(tema[schet2-1], 20, 20));
					GraphABC.SetPenColor(System.Drawing.Color.Blue);
					GraphABC.SetPenWidth(3);
					GraphABC.DrawRectangle(320, 48,520, 95);
					GraphABC.Font().Size=45;
					GraphABC.Font().Color=System.Drawing.Color.Blue;
					GraphABC.FillRoundRect(20,  100, 780, 390, 10, 10);
					GraphABC.SetPenColor(System.Drawing.Color.Red);
					GraphABC.SetPenWidth(3);
					GraphABC.DrawRectangle(20, 110,780, 390);
					GraphABC.TextOut(280, 180, prim);
					zn="";
					ch = PABCSystem.Chr(248);
					GraphABC.SetFontStyle(FontStyleType.fsBoldItalic);
					GraphABC.Font().Color=System.Drawing.Color.DarkGreen;
					GraphABC.Font().Size=40;
					GraphABC.TextOut(20, 395, "Поставьте знак >,< или =");
					GraphABC.SetFontStyle(FontStyleType.fsBold);
					GraphABC.SetBrushColor(System.Drawing.Color.LightBlue);
					GraphABC.SetBrushStyle(BrushStyleType.bsHatch);
					GraphABC.SetPenWidth(3);
					znak_rav = PABCSystem.Pos("?",prim,1);
					// Both conditions must hold to leave: ch is Enter (13) and zn is not empty.
					// Esc meets both at once by setting ch to 13 and storing its marker in zn.
					while (!(PABCSystem.Ord(ch) == 13) || (PABCSystem.Length(zn) == 0))
					{
						GraphABC.Font().Color=System.Drawing.Color.DarkBlue;
						GraphABC.Font().Size=45;
						switch (PABCSystem.Ord(ch))
						{
							case 8:
								if (PABCSystem.Length(zn) > 0) GraphABC.Font().Size=45;
								GraphABC.Font().Color=System.Drawing.Color.Blue;
								PABCSystem.StringDefaultPropertySet(ref prim, znak_rav-1, '?');
								znak_rav = PABCSystem.Pos("?",prim,1);
								zn="";
								GraphABC.TextOut(280, 180, prim + " ");
								ch = PABCSystem.Chr(249);
								break;
							case 27:
								ii = 100;
								zn = "-1234567890000000";
								ch = PABCSystem.Chr(13);
								k = 0;
								break;
							case 60:
							case 61:
							case 62:
								if (PABCSystem.Length(zn) >= 0 &&
									PABCSystem.Length(zn) <= PABCSystem.Length(z_zn)-1)
								{
									zn = ch.ToString();
									PABCSystem.StringDefaultPropertySet(ref prim,znak_rav-1,ch);
									GraphABC.TextOut(280, 180, prim + " ");
									znak_rav = PABCSystem.Pos(zn, prim, 1);
									ch = PABCSystem.Chr(249);
								}
								break;
						} //switch ord ch
						PABCSystem.Sleep(PABCSystem.Random(10));
					} //while ord ch
					if (zn != "-1234567890000000")
						k=(otvet(z_zn,zn,prim));
					otm[schet] = otm[schet] + k / 20d * ball;
					PABCSystem.Str(PABCSystem.Round(otm[schet] * 10) / 10d, ref otmetka);
					GraphABC.FillCircle(745, 55, 30);
					GraphABC.Font().Color=System.Drawing.Color.Red;
					GraphABC.Font().Size=20;
					GraphABC.TextOut(725, 37, otmetka);
					ii = ii + 1;
					GraphABC.FillRoundRect(20, 150, 780, 580, 10, 10);
					ch = PABCSystem.Chr(249);
				}//while ii
				rez(schet2);
				GraphABC.SetBrushStyle(BrushStyleType.bsSolid);
				men = 1;
				
				t1 = menu_per(4);
				
				while (PABCSystem.Ord(ch) != 13)
				{
					PABCSystem.Sleep(100);
					if (key_old == 40 || key_old == 38)
						t1 = menu_per(4);
					key_old = 20;
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 255 + ysrwindow && my < 290 + ysrwindow) && men != 1)
					{
						men = 1; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 305 + ysrwindow && my < 340 + ysrwindow) && men != 2)
					{
						men = 2; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 355 + ysrwindow && my < 390 + ysrwindow) && men != 3)
					{
						men = 3; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 405 + ysrwindow && my < 440 + ysrwindow) && men != 4)
					{
						men = 4; mmd = 5;
						t1 = menu_per(4);
					}
				} //while ord
				
				switch (t1)
				{
					case 1: continue;
					// For this topic schet is 84, so saving writes slot 83 of schet_rez and
					// otm_rezS.
					case 2:
						schet_rez[schet-1]="";
						int otv2 = PABCSystem.Trunc(PABCSystem.Round(otm[schet]*10));
						for (int x = 1; x <= otv2; x++)
							schet_rez[schet-1] = schet_rez[schet-1] + (char)(PABCSystem.Random(65,200));
						PABCSystem.Str((schet_rez[schet-1].Length) / 10d, ref otm_rezS[schet-1]);
						rez_save();
						continue;
					case 3:
						schet_rez[schet-1]="";
						int otv3 = PABCSystem.Trunc(PABCSystem.Round(otm[schet]*10));
						for (int x = 1; x <= otv3; x++)
							schet_rez[schet-1] = schet_rez[schet-1] + (char)(PABCSystem.Random(65,200));
						PABCSystem.Str((schet_rez[schet-1].Length) / 10d, ref otm_rezS[schet-1]);
						rez_save();
						goto konec;
					case 4: goto konec;
				}
				
				// This label is reached from main menu item 3, or by running on from the previous
				// topic when its switch matched no case.
				pros:
				schet = 85;otm[schet] = 0;schet2 = 3;
				tema[schet2-1] = PABCSystem.ClipShortString("Сравнение больших  чисел",80);
				ch = PABCSystem.Chr(249);
				oknogl();
				nul ();
				prim = "";
				flag=0;j = 1;
				ii = 1;
				while (ii <= 20)
				{
					do
					{
						flag = 0;
						// Random(1,1000000) includes both ends, so a falls in 1000001..2000000 and
						// always has seven digits.
						a = PABCSystem.Random(1,1000000) + 1000000;
						// sa always has seven digits here, so a digit position from 1 to 7 can be
						// picked.
						PABCSystem.Str(a,ref sa);
						
						// Picks a 1-based digit position within sa.
						b = PABCSystem.Random(1,PABCSystem.Length(sa));
						
						// sb starts as a copy of sa. Half the time one digit is then overwritten
						// with a random digit, which can be the same digit, so "=" answers occur.
						sb=sa;
						// a is reused as the replacement digit 0..9. Its earlier value is no
						// longer needed, since sa already holds the number as text.
						a = PABCSystem.Random(0,9);
						// Each value 0..9 maps to the matching digit character. Random(0,9) stays
						// within those values, so simv is always set here.
						switch (a - 0)
						{
							case 0: simv='0';break;
							case 1: simv='1';break;
							case 2: simv='2';break;
							case 3: simv='3';break;
							case 4: simv='4';break;
							case 5: simv='5';break;
							case 6: simv='6';break;
							case 7: simv='7';break;
							case 8: simv='8';break;
							case 9: simv='9';break;
						} //case
						// StringDefaultPropertySet takes a 0-based index, so position b becomes
						// index b-1. For example, b = 3 replaces the third digit of "1482573".
						if (PABCSystem.Random(0,1) == 1)
							PABCSystem.StringDefaultPropertySet(ref sb, b-1, simv);
						// Both strings are parsed back to numbers so the expected sign compares
						// values, not text.
						PABCSystem.Val(sa, ref a, ref  err);
						// Both strings hold only digits, so these parses give the numbers shown.
						// err is not read afterwards.
						PABCSystem.Val(sb, ref b, ref  err);
						prim=sa+"  ?  "+sb;
						
						// For example, "1482573  ?  1487573" gives '<', since 1482573 < 1487573.
						if (a > b)
							z_zn=">";
						else
							if (a < b) z_zn="<";
							else z_zn="=";
						// This do-while has no exit condition of its own. The duplicate flag only
						// decides whether the break below is reached.
						for (i1 = 1; i1 <= j; i1++)
							if ((prim == prim1[i1-1]) && sn && prim!="")
								flag = 1;
						
						// Rejects a question whose second number starts with '0', which happens
						// when position 1 is overwritten with 0. The do-while(true) loop can only
						// be left through this break.
						if (flag  == 0 && sa[0]!='0' && sb[0]!='0')
						break;
					}
					while (!(1 == 0));
					prim1[j-1] = PABCSystem.ClipShortString(prim,80);j = j + 1;
					GraphABC.Font().Size=20;
					GraphABC.Font().Color=System.Drawing.Color.Red;
					PABCSystem.Str(ii, ref cc);
					GraphABC.SetPenColor(System.Drawing.Color.Green);
					GraphABC.SetPenWidth(3);
					
					GraphABC.DrawCircle(55, 55, 30);
					GraphABC.FillCircle(55, 55, 30);
					GraphABC.TextOut(38, 37, cc);
					GraphABC.DrawCircle(745, 55, 30);
					GraphABC.DrawCircle(250, 55, 30);GraphABC.FillCircle(250, 55, 30);GraphABC.TextOut(235, 37, "20");
					GraphABC.Font().Size=11;
					GraphABC.TextOut(93, 45, "<- Вопрос из ->");GraphABC.TextOut(555, 45, "Текущая отметка ->");
					GraphABC.Font().Size=14;
					GraphABC.TextOut(380, 25, "ТЕМА:");
					GraphABC.Font().Color=System.Drawing.Color.Black;
					GraphABC.Font().Size=11;
					GraphABC.TextOut(330, 50, PABCSystem.Copy(tema[schet2-1], 1, 19) + " ");
					GraphABC.TextOut(330, 70, PABCSystem.Copy(tema[schet2-1], 20, 20));
					GraphABC.SetPenColor(System.Drawing.Color.Blue);
					GraphABC.SetPenWidth(3);
					GraphABC.DrawRectangle(320, 48,520, 95);
					GraphABC.Font().Size=45;
					GraphABC.Font().Color=System.Drawing.Color.Blue;
					GraphABC.FillRoundRect(20,  100, 780, 390, 10, 10);
					GraphABC.SetPenColor(System.Drawing.Color.Red);
					GraphABC.SetPenWidth(3);
					GraphABC.DrawRectangle(20, 110,780, 390);
					// Seven-digit numbers on both sides widen the line, so it starts at x=50
					// instead of 280. The Backspace and sign redraws in this topic use the same x.
					GraphABC.TextOut(50, 180, prim);
					zn="";
					ch = PABCSystem.Chr(248);
					GraphABC.SetFontStyle(FontStyleType.fsBoldItalic);
					GraphABC.Font().Color=System.Drawing.Color.DarkGreen;
					GraphABC.Font().Size=40;
					GraphABC.TextOut(20, 395, "Поставьте знак >,< или =");
					GraphABC.SetFontStyle(FontStyleType.fsBold);
					GraphABC.SetBrushColor(System.Drawing.Color.LightBlue);
					GraphABC.SetBrushStyle(BrushStyleType.bsHatch);
					GraphABC.SetPenWidth(3);
					znak_rav = PABCSystem.Pos("?",prim,1);
					while (!(PABCSystem.Ord(ch) == 13) || (PABCSystem.Length(zn) == 0))
					{
						GraphABC.Font().Color=System.Drawing.Color.DarkBlue;
						GraphABC.Font().Size=45;
						switch (PABCSystem.Ord(ch))
						{
							case 8:
								if (PABCSystem.Length(zn) > 0) GraphABC.Font().Size=45;
								GraphABC.Font().Color=System.Drawing.Color.Blue;
								PABCSystem.StringDefaultPropertySet(ref prim, znak_rav-1, '?');
								znak_rav = PABCSystem.Pos("?",prim,1);
								zn="";
								GraphABC.TextOut(50, 180, prim + " ");
								ch = PABCSystem.Chr(249);
								break;
							case 27:
								ii = 100;
								zn = "-1234567890000000";
								ch = PABCSystem.Chr(13);
								k = 0;
								break;
							case 60:
							case 61:
							case 62:
								if (PABCSystem.Length(zn) >= 0 &&
									PABCSystem.Length(zn) <= PABCSystem.Length(z_zn)-1)
								{
									zn = ch.ToString();
									PABCSystem.StringDefaultPropertySet(ref prim,znak_rav-1,ch);
									GraphABC.TextOut(50, 180, prim + " ");
									znak_rav = PABCSystem.Pos(zn, prim, 1);
									ch = PABCSystem.Chr(249);
								}
								break;
						} //switch ord ch
						PABCSystem.Sleep(PABCSystem.Random(10));
					} //while ord ch
					if (zn != "-1234567890000000")
						k=(otvet(z_zn,zn,prim));
					otm[schet] = otm[schet] + k / 20d * ball;
					PABCSystem.Str(PABCSystem.Round(otm[schet] * 10) / 10d, ref otmetka);
					GraphABC.FillCircle(745, 55, 30);
					GraphABC.Font().Color=System.Drawing.Color.Red;
					GraphABC.Font().Size=20;
					GraphABC.TextOut(725, 37, otmetka);
					ii = ii + 1;
					GraphABC.FillRoundRect(20, 150, 780, 580, 10, 10);
					ch = PABCSystem.Chr(249);
				}//while ii
				rez(schet2);
				GraphABC.SetBrushStyle(BrushStyleType.bsSolid);
				men = 1;
				
				t1 = menu_per(4);
				
				while (PABCSystem.Ord(ch) != 13)
				{
					PABCSystem.Sleep(100);
					if (key_old == 40 || key_old == 38)
						t1 = menu_per(4);
					key_old = 20;
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 255 + ysrwindow && my < 290 + ysrwindow) && men != 1)
					{
						men = 1; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 305 + ysrwindow && my < 340 + ysrwindow) && men != 2)
					{
						men = 2; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 355 + ysrwindow && my < 390 + ysrwindow) && men != 3)
					{
						men = 3; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 405 + ysrwindow && my < 440 + ysrwindow) && men != 4)
					{
						men = 4; mmd = 5;
						t1 = menu_per(4);
					}
				} //while ord
				
				switch (t1)
				{
					case 1: continue;
					// For this topic schet is 85, so saving writes slot 84 of schet_rez and
					// otm_rezS.
					case 2:
						schet_rez[schet-1]="";
						int otv4 = PABCSystem.Trunc(PABCSystem.Round(otm[schet]*10));
						for (int x = 1; x <= otv4; x++)
							schet_rez[schet-1] = schet_rez[schet-1] + (char)(PABCSystem.Random(65,200));
						PABCSystem.Str((schet_rez[schet-1].Length) / 10d, ref otm_rezS[schet-1]);
						rez_save();
						continue;
					case 3:
						schet_rez[schet-1]="";
						int otv5 = PABCSystem.Trunc(PABCSystem.Round(otm[schet]*10));
						for (int x = 1; x <= otv5; x++)
							schet_rez[schet-1] = schet_rez[schet-1] + (char)(PABCSystem.Random(65,200));
						PABCSystem.Str((schet_rez[schet-1].Length) / 10d, ref otm_rezS[schet-1]);
						rez_save();
						goto konec;
					case 4: goto konec;
				}
				
				// This label is reached from main menu item 4, or by running on from the previous
				// topic when its switch matched no case.
				smass:
				schet = 86;otm[schet] = 0;schet2 = 4;
				tema[schet2-1] = PABCSystem.ClipShortString("Сравнение простейших выражений-1",80);
				ch = PABCSystem.Chr(249);
				oknogl();
				nul ();
				flag=0;j = 1;
				ii = 1;
				prim = "";
				while (ii <= 20)
				{
					do
					{
						flag = 0;
						
						// There are three kinds with unequal chances. Two sums appear half the
						// time, two differences a quarter of the time, and a difference against a
						// sum a quarter, because the second Random(2) test runs only when the
						// first fails.
						if (PABCSystem.Random(2) == 1)
						{
							// All operands lie in 1..9, so each sum is 2..18.
							a = PABCSystem.Random(9) + 1;
							c = PABCSystem.Random(9) + 1;
							PABCSystem.Str(a,ref sa);
							PABCSystem.Str(c,ref sc);
							b = PABCSystem.Random(9) + 1;
							d = PABCSystem.Random(9) + 1;
							PABCSystem.Str(d,ref sd);
							PABCSystem.Str(b,ref sb);
							prim=sa+"+"+sb+"  ?  "+sc+"+"+sd;
							if (a + b > c + d)
								z_zn=">";
							else
								if (a + b < c + d) z_zn="<";
								else z_zn="=";
						} 
						else
							if (PABCSystem.Random(2) == 1)
						{
							// Numbers are redrawn until both differences are positive, so no
							// negative results appear.
							a = 1;b = 2;
							// a = 1 and b = 2 make a - b negative, so the body always runs at
							// least once. The loop repeats until both differences are positive,
							// for example 9-4 and 7-3.
							while (!(a - b > 0 && c - d > 0))
							{
								a = PABCSystem.Random(9) + 1;
								c = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								PABCSystem.Str(c,ref sc);
								b = PABCSystem.Random(9) + 1;
								d = PABCSystem.Random(9) + 1;
								PABCSystem.Str(d,ref sd);
								PABCSystem.Str(b,ref sb);
							} //while
							prim=sa+"-"+sb+"  ?  "+sc+"-"+sd;
							
							// For example, 9-4 ? 7-3 gives 5 > 4, so the answer is '>'.
							if (a - b > c - d)
								z_zn=">";
							else
								if (a - b < c - d) z_zn="<";
								else z_zn="=";
						} else
						{
							// Only the left difference has to be positive; the right side is a
							// sum.
							a = 1;b = 2;
							// The seed makes a - b negative, so the body runs at least once. c and
							// d can be any of 1..9, since only the left side is tested.
							while (!(a - b > 0))
							{
								a = PABCSystem.Random(9) + 1;
								c = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								PABCSystem.Str(c,ref sc);
								b = PABCSystem.Random(9) + 1;
								d = PABCSystem.Random(9) + 1;
								PABCSystem.Str(d,ref sd);
								PABCSystem.Str(b,ref sb);
							} //while
							prim = sa + "-" + sb + "  ?  " + sc + "+" + sd;
							// For example, 8-2 ? 3+3 gives 6 = 6, so the answer is '='.
							if (a - b > c + d)
								z_zn = ">";
							else
								if (a - b < c + d) z_zn = "<";
							else z_zn = "=";
						}
						for (i1 = 1; i1 <= j; i1++)
							if ((prim == prim1[i1-1]) && sn && prim!="")
								flag = 1;
						// Every operand here has one digit, so Length(sa) < 3 always holds, and
						// only the duplicate flag can keep the loop going.
						if (flag  == 0 && PABCSystem.Length(sa)<3)
						break;
					}
					while (!(1 == 0));
					prim1[j-1] = PABCSystem.ClipShortString(prim,80);j = j + 1;
					GraphABC.Font().Size=20;
					GraphABC.Font().Color=System.Drawing.Color.Red;
					PABCSystem.Str(ii, ref cc);
					GraphABC.SetPenColor(System.Drawing.Color.Green);
					GraphABC.SetPenWidth(3);
					
					GraphABC.DrawCircle(55, 55, 30);
					GraphABC.FillCircle(55, 55, 30);
					GraphABC.TextOut(38, 37, cc);
					GraphABC.DrawCircle(745, 55, 30);
					GraphABC.DrawCircle(250, 55, 30);GraphABC.FillCircle(250, 55, 30);GraphABC.TextOut(235, 37, "20");
					GraphABC.Font().Size=11;
					GraphABC.TextOut(93, 45, "<- Вопрос из ->");GraphABC.TextOut(555, 45, "Текущая отметка ->");
					GraphABC.Font().Size=14;
					GraphABC.TextOut(380, 25, "ТЕМА:");
					GraphABC.Font().Color=System.Drawing.Color.Black;
					GraphABC.Font().Size=11;
					// This longer title splits after 20 characters instead of 19, so its second
					// line starts at position 21.
					GraphABC.TextOut(330, 50, PABCSystem.Copy(tema[schet2-1], 1, 20) + " ");
					GraphABC.TextOut(330, 70, PABCSystem.Copy(tema[schet2-1], 21, 20));
					GraphABC.SetPenColor(System.Drawing.Color.Blue);
					GraphABC.SetPenWidth(3);
					GraphABC.DrawRectangle(320, 48,520, 95);
					GraphABC.Font().Size=45;
					GraphABC.Font().Color=System.Drawing.Color.Blue;
					GraphABC.FillRoundRect(20,  100, 780, 390, 10, 10);
					GraphABC.SetPenColor(System.Drawing.Color.Red);
					GraphABC.SetPenWidth(3);
					GraphABC.DrawRectangle(20, 110,780, 390);
					// Expressions with four operands are drawn from x=150.
					GraphABC.TextOut(150, 180, prim);
					zn="";
					ch = PABCSystem.Chr(248);
					GraphABC.SetFontStyle(FontStyleType.fsBoldItalic);
					GraphABC.Font().Color=System.Drawing.Color.DarkGreen;
					GraphABC.Font().Size=40;
					GraphABC.TextOut(20, 395, "Поставьте знак >,< или =");
					GraphABC.SetFontStyle(FontStyleType.fsBold);
					GraphABC.SetBrushColor(System.Drawing.Color.LightBlue);
					GraphABC.SetBrushStyle(BrushStyleType.bsHatch);
					GraphABC.SetPenWidth(3);
					znak_rav = PABCSystem.Pos("?",prim,1);
					while (!(PABCSystem.Ord(ch) == 13) || (PABCSystem.Length(zn) == 0))
					{
						GraphABC.Font().Color=System.Drawing.Color.DarkBlue;
						GraphABC.Font().Size=45;
						switch (PABCSystem.Ord(ch))
						{
							case 8:
								if (PABCSystem.Length(zn) > 0) GraphABC.Font().Size=45;
								GraphABC.Font().Color=System.Drawing.Color.Blue;
								PABCSystem.StringDefaultPropertySet(ref prim, znak_rav-1, '?');
								znak_rav = PABCSystem.Pos("?",prim,1);
								zn="";
								GraphABC.TextOut(150, 180, prim + " ");
								ch = PABCSystem.Chr(249);
								break;
							case 27:
								ii = 100;
								zn = "-1234567890000000";
								ch = PABCSystem.Chr(13);
								k = 0;
								break;
							case 60:
							case 61:
							case 62:
								if (PABCSystem.Length(zn) >= 0 &&
									PABCSystem.Length(zn) <= PABCSystem.Length(z_zn)-1)
								{
									zn = ch.ToString();
									PABCSystem.StringDefaultPropertySet(ref prim,znak_rav-1,ch);
									GraphABC.TextOut(150, 180, prim + " ");
									znak_rav = PABCSystem.Pos(zn, prim, 1);
									ch = PABCSystem.Chr(249);
								}
								break;
						} //switch ord ch
						PABCSystem.Sleep(PABCSystem.Random(10));
					} //while ord ch
					if (zn != "-1234567890000000")
						k=(otvet(z_zn,zn,prim));
					otm[schet] = otm[schet] + k / 20d * ball;
					PABCSystem.Str(PABCSystem.Round(otm[schet] * 10) / 10d, ref otmetka);
					GraphABC.FillCircle(745, 55, 30);
					GraphABC.Font().Color=System.Drawing.Color.Red;
					GraphABC.Font().Size=20;
					GraphABC.TextOut(725, 37, otmetka);
					ii = ii + 1;
					GraphABC.FillRoundRect(20, 150, 780, 580, 10, 10);
					ch = PABCSystem.Chr(249);
				}//while ii
				rez(schet2);
				GraphABC.SetBrushStyle(BrushStyleType.bsSolid);
				men = 1;
				
				t1 = menu_per(4);
				
				while (PABCSystem.Ord(ch) != 13)
				{
					PABCSystem.Sleep(100);
					if (key_old == 40 || key_old == 38)
						t1 = menu_per(4);
					key_old = 20;
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 255 + ysrwindow && my < 290 + ysrwindow) && men != 1)
					{
						men = 1; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 305 + ysrwindow && my < 340 + ysrwindow) && men != 2)
					{
						men = 2; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 355 + ysrwindow && my < 390 + ysrwindow) && men != 3)
					{
						men = 3; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 405 + ysrwindow && my < 440 + ysrwindow) && men != 4)
					{
						men = 4; mmd = 5;
						t1 = menu_per(4);
					}
				} //while ord
				
				switch (t1)
				{
					case 1: continue;
					// For this topic schet is 86, so saving writes slot 85 of schet_rez and
					// otm_rezS.
					case 2:
						schet_rez[schet-1]="";
						int otv6 = PABCSystem.Trunc(PABCSystem.Round(otm[schet]*10));
						for (int x = 1; x <= otv6; x++)
							schet_rez[schet-1] = schet_rez[schet-1] + (char)(PABCSystem.Random(65,200));
						PABCSystem.Str((schet_rez[schet-1].Length) / 10d, ref otm_rezS[schet-1]);
						rez_save();
						continue;
					case 3:
						schet_rez[schet-1]="";
						int otv7 = PABCSystem.Trunc(PABCSystem.Round(otm[schet]*10));
						for (int x = 1; x <= otv7; x++)
							schet_rez[schet-1] = schet_rez[schet-1] + (char)(PABCSystem.Random(65,200));
						PABCSystem.Str((schet_rez[schet-1].Length) / 10d, ref otm_rezS[schet-1]);
						rez_save();
						goto konec;
					case 4: goto konec;
				}
				
				// This label is reached from main menu item 5, or by running on from the previous
				// topic when its switch matched no case.
				sdlina:
				schet = 87;otm[schet] = 0;schet2 = 5;
				tema[schet2-1] = PABCSystem.ClipShortString("Сравнение простейших выражений-2",80);
				ch = PABCSystem.Chr(249);
				oknogl();
				nul ();
				flag=0;j = 1;
				ii = 1;
				prim = "";
				while (ii <= 20)
				{
					do
					{
						flag = 0;
						
						// Same three-way split as the previous topic: two products half the time,
						// two quotients a quarter, and a product against a quotient a quarter.
						if (PABCSystem.Random(2) == 1)
						{
							a = PABCSystem.Random(9) + 1;
							c = PABCSystem.Random(9) + 1;
							PABCSystem.Str(a,ref sa);
							PABCSystem.Str(c,ref sc);
							b = PABCSystem.Random(9) + 1;
							d = PABCSystem.Random(9) + 1;
							PABCSystem.Str(d,ref sd);
							PABCSystem.Str(b,ref sb);
							prim=sa+"∙"+sb+"  ?  "+sc+"∙"+sd;
							// For example, 3∙4 ? 2∙6 gives 12 = 12, so the answer is '='.
							if (a * b > c * d)
								z_zn=">";
							else
								if (a * b < c * d) z_zn="<";
								else z_zn="=";
						} else
							if (PABCSystem.Random(2) == 1)
						{
							// Seeds 3 and 2 fail the divisibility test, so the loop always draws
							// new numbers.
							a = 3;b = 2;c = 3;d = 2;
							// After the first pass, b and d come from Random(9)+1, so the non-zero
							// parts of the test always hold, and the loop ends after one pass.
							while (!(a % b == 0 && c % d == 0 && d != 0 && b != 0))
							{
								// a is built as a multiple of b, so the integer division a / b is
								// exact. For example, b = 4 and a = 7*4 = 28 give 28:4 = 7.
								b = PABCSystem.Random(9) + 1;
								a = (PABCSystem.Random(9) + 1) * b;
								d = PABCSystem.Random(9) + 1;
								c = (PABCSystem.Random(9) + 1) * d;
								PABCSystem.Str(a,ref sa);
								PABCSystem.Str(c,ref sc);
								PABCSystem.Str(d,ref sd);
								PABCSystem.Str(b,ref sb);
							} //while
							prim = sa + ":" + sb + "  ?  " + sc + ":" + sd;
							// These are int divisions, and they are exact because each dividend
							// was built as a multiple. For example, 28:4 ? 18:3 gives 7 > 6.
							if (a / b > c / d)
								z_zn = ">";
							else
								if (a / b < c / d) z_zn = "<";
							else z_zn = "=";
						} else
						{
							// Seeds 3 and 2 fail the divisibility test, so c and d are always
							// redrawn as an exact quotient pair.
							c = 3;d = 2;
							while (!(c % d == 0 && d != 0))
							{
								b = PABCSystem.Random(9) + 1;
								a = PABCSystem.Random(9) + 1;
								d = PABCSystem.Random(9) + 1;
								c = (PABCSystem.Random(9) + 1) * d;
								PABCSystem.Str(a,ref sa);
								PABCSystem.Str(c,ref sc);
								PABCSystem.Str(d,ref sd);
								PABCSystem.Str(b,ref sb);
							} //while
							prim = sa + "∙" + sb + "  ?  " + sc + ":" + sd;
							// For example, 3∙2 ? 24:4 gives 6 = 6, so the answer is '='.
							if (a * b > c / d)
								z_zn = ">";
							else
								if (a * b < c / d) z_zn = "<";
							else z_zn = "=";
						}
						for (i1 = 1; i1 <= j; i1++)
							if ((prim == prim1[i1-1]) && sn && prim!="")
								flag = 1;
						// In the quotient branch a can reach 9*9 = 81, which still has two digits,
						// so this length test also always passes.
						if (flag  == 0 && PABCSystem.Length(sa)<3)
						break;
					}
					while (!(1 == 0));
					prim1[j-1] = PABCSystem.ClipShortString(prim,80);j = j + 1;
					GraphABC.Font().Size=20;
					GraphABC.Font().Color=System.Drawing.Color.Red;
					PABCSystem.Str(ii, ref cc);
					GraphABC.SetPenColor(System.Drawing.Color.Green);
					GraphABC.SetPenWidth(3);
					
					GraphABC.DrawCircle(55, 55, 30);
					GraphABC.FillCircle(55, 55, 30);
					GraphABC.TextOut(38, 37, cc);
					GraphABC.DrawCircle(745, 55, 30);
					GraphABC.DrawCircle(250, 55, 30);GraphABC.FillCircle(250, 55, 30);GraphABC.TextOut(235, 37, "20");
					GraphABC.Font().Size=11;
					GraphABC.TextOut(93, 45, "<- Вопрос из ->");GraphABC.TextOut(555, 45, "Текущая отметка ->");
					GraphABC.Font().Size=14;
					GraphABC.TextOut(380, 25, "ТЕМА:");
					GraphABC.Font().Color=System.Drawing.Color.Black;
					GraphABC.Font().Size=11;
					GraphABC.TextOut(330, 50, PABCSystem.Copy(tema[schet2-1], 1, 20) + " ");
					GraphABC.TextOut(330, 70, PABCSystem.Copy(tema[schet2-1], 21, 20));
					GraphABC.SetPenColor(System.Drawing.Color.Blue);
					GraphABC.SetPenWidth(3);
					GraphABC.DrawRectangle(320, 48,520, 95);
					GraphABC.Font().Size=45;
					GraphABC.Font().Color=System.Drawing.Color.Blue;
					GraphABC.FillRoundRect(20,  100, 780, 390, 10, 10);
					GraphABC.SetPenColor(System.Drawing.Color.Red);
					GraphABC.SetPenWidth(3);
					GraphABC.DrawRectangle(20, 110,780, 390);
					GraphABC.TextOut(150, 180, prim);
					zn="";
					ch = PABCSystem.Chr(248);
					GraphABC.SetFontStyle(FontStyleType.fsBoldItalic);
					GraphABC.Font().Color=System.Drawing.Color.DarkGreen;
					GraphABC.Font().Size=40;
					GraphABC.TextOut(20, 395, "Поставьте знак >,< или =");
					GraphABC.SetFontStyle(FontStyleType.fsBold);
					GraphABC.SetBrushColor(System.Drawing.Color.LightBlue);
					GraphABC.SetBrushStyle(BrushStyleType.bsHatch);
					GraphABC.SetPenWidth(3);
					znak_rav = PABCSystem.Pos("?",prim,1);
					while (!(PABCSystem.Ord(ch) == 13) || (PABCSystem.Length(zn) == 0))
					{
						GraphABC.Font().Color=System.Drawing.Color.DarkBlue;
						GraphABC.Font().Size=45;
						switch (PABCSystem.Ord(ch))
						{
							case 8:
								if (PABCSystem.Length(zn) > 0) GraphABC.Font().Size=45;
								GraphABC.Font().Color=System.Drawing.Color.Blue;
								PABCSystem.StringDefaultPropertySet(ref prim, znak_rav-1, '?');
								znak_rav = PABCSystem.Pos("?",prim,1);
								zn="";
								GraphABC.TextOut(150, 180, prim + " ");
								ch = PABCSystem.Chr(249);
								break;
							case 27:
								ii = 100;
								zn = "-1234567890000000";
								ch = PABCSystem.Chr(13);
								k = 0;
								break;
							case 60:
							case 61:
							case 62:
								if (PABCSystem.Length(zn) >= 0 &&
									PABCSystem.Length(zn) <= PABCSystem.Length(z_zn)-1)
								{
									zn = ch.ToString();
									PABCSystem.StringDefaultPropertySet(ref prim,znak_rav-1,ch);
									GraphABC.TextOut(150, 180, prim + " ");
									znak_rav = PABCSystem.Pos(zn, prim, 1);
									ch = PABCSystem.Chr(249);
								}
								break;
						} //switch ord ch
						PABCSystem.Sleep(PABCSystem.Random(10));
					} //while ord ch
					if (zn != "-1234567890000000")
						k=(otvet(z_zn,zn,prim));
					otm[schet] = otm[schet] + k / 20d * ball;
					PABCSystem.Str(PABCSystem.Round(otm[schet] * 10) / 10d, ref otmetka);
					GraphABC.FillCircle(745, 55, 30);
					GraphABC.Font().Color=System.Drawing.Color.Red;
					GraphABC.Font().Size=20;
					GraphABC.TextOut(725, 37, otmetka);
					ii = ii + 1;
					GraphABC.FillRoundRect(20, 150, 780, 580, 10, 10);
					ch = PABCSystem.Chr(249);
				}//while ii
				rez(schet2);
				GraphABC.SetBrushStyle(BrushStyleType.bsSolid);
				men = 1;
				
				t1 = menu_per(4);
				
				while (PABCSystem.Ord(ch) != 13)
				{
					PABCSystem.Sleep(100);
					if (key_old == 40 || key_old == 38)
						t1 = menu_per(4);
					key_old = 20;
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 255 + ysrwindow && my < 290 + ysrwindow) && men != 1)
					{
						men = 1; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 305 + ysrwindow && my < 340 + ysrwindow) && men != 2)
					{
						men = 2; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 355 + ysrwindow && my < 390 + ysrwindow) && men != 3)
					{
						men = 3; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 405 + ysrwindow && my < 440 + ysrwindow) && men != 4)
					{
						men = 4; mmd = 5;
						t1 = menu_per(4);
					}
				} //while ord
				
				switch (t1)
				{
					case 1: continue;
					// For this topic schet is 87, so saving writes slot 86 of schet_rez and
					// otm_rezS.
					case 2:
						schet_rez[schet-1]="";
						int otv8 = PABCSystem.Trunc(PABCSystem.Round(otm[schet]*10));
						for (int x = 1; x <= otv8; x++)
							schet_rez[schet-1] = schet_rez[schet-1] + (char)(PABCSystem.Random(65,200));
						PABCSystem.Str((schet_rez[schet-1].Length) / 10d, ref otm_rezS[schet-1]);
						rez_save();
						continue;
					case 3:
						schet_rez[schet-1]="";
						int otv9 = PABCSystem.Trunc(PABCSystem.Round(otm[schet]*10));
						for (int x = 1; x <= otv9; x++)
							schet_rez[schet-1] = schet_rez[schet-1] + (char)(PABCSystem.Random(65,200));
						PABCSystem.Str((schet_rez[schet-1].Length) / 10d, ref otm_rezS[schet-1]);
						rez_save();
						goto konec;
					case 4: goto konec;
				}
				
				// This label is reached from main menu item 6, or by running on from the previous
				// topic when its switch matched no case.
				smassdl:
				schet = 88;otm[schet] = 0;schet2 = 6;
				tema[schet2-1] = PABCSystem.ClipShortString("Сравнение простейших выражений-3",80);
				ch = PABCSystem.Chr(249);
				oknogl();
				nul ();
				prim = "";
				flag=0;j = 1;
				ii = 1;
				while (ii <= 20)
				{
					do
					{
						flag = 0;
						
						// There are three kinds: a∙b+c against d∙e+f half the time, a∙b-c against
						// d∙e+f a quarter, and a∙b-c against d:e+f a quarter.
						if (PABCSystem.Random(2) == 1)
						{
							a = PABCSystem.Random(9) + 1;
							b = PABCSystem.Random(9) + 1;
							c = PABCSystem.Random(9) + 1;
							PABCSystem.Str(a,ref sa);
							PABCSystem.Str(b,ref sb);
							PABCSystem.Str(c,ref sc);
							d = PABCSystem.Random(9) + 1;
							e = PABCSystem.Random(9) + 1;
							f = PABCSystem.Random(9) + 1;
							PABCSystem.Str(d,ref sd);
							PABCSystem.Str(e,ref se);
							PABCSystem.Str(f,ref sf);
							prim=sa+"∙"+sb+"+"+sc+"  ?  "+sd+"∙"+se+"+"+sf;
							// For example, 2∙3+4 ? 1∙5+5 gives 10 = 10, so the answer is '='.
							if (a * b + c > d * e + f) z_zn=">";
							else
								if (a * b + c < d * e + f) z_zn="<";
								else z_zn="=";
						} else
							if (PABCSystem.Random(2) == 1)
						{
							// c = 300 makes a∙b-c negative, so all six values are always redrawn.
							// The loop repeats until the left side is positive, for example 4∙5-7
							// = 13.
							a = 3;b = 2;c = 300;
							while (!(a * b - c > 0))
							{
								a = PABCSystem.Random(9) + 1;
								b = PABCSystem.Random(9) + 1;
								c = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								PABCSystem.Str(b,ref sb);
								PABCSystem.Str(c,ref sc);
								d = PABCSystem.Random(9) + 1;
								e = PABCSystem.Random(9) + 1;
								f = PABCSystem.Random(9) + 1;
								PABCSystem.Str(d,ref sd);
								PABCSystem.Str(e,ref se);
								PABCSystem.Str(f,ref sf);
							}
							prim=sa+"∙"+sb+"-"+sc+"  ?  "+sd+"∙"+se+"+"+sf;
							if (a * b - c > d * e + f) z_zn=">";
							else
								if (a * b - c < d * e + f) z_zn="<";
								else z_zn="=";
						}
						else
						{
							a = 3;
							b = 2;
							c = 300;

							while (!(a * b - c > 0))
							{
								a = PABCSystem.Random(9) + 1;
								b = PABCSystem.Random(9) + 1;
								c = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a, ref sa);
								PABCSystem.Str(b, ref sb);
								PABCSystem.Str(c, ref sc);
								e = PABCSystem.Random(9) + 1;
								// d is a multiple of e, so d / e is exact. For example, e = 3 and
								// d = 5*3 = 15 give 15:3 = 5.
								d = (PABCSystem.Random(9) + 1) * e;
								f = PABCSystem.Random(9) + 1;
								PABCSystem.Str(d, ref sd);
								PABCSystem.Str(e, ref se);
								PABCSystem.Str(f, ref sf);
							} //while
							prim = sa + "∙" + sb + "-" + sc + "  ?  " + sd + ":" + se + "+" + sf;
							// For example, 4∙5-7 ? 15:3+6 gives 13 > 11, so the answer is '>'.
							if (a * b - c > d / e + f)
								z_zn = ">";
							else
								if (a * b - c < d / e + f) z_zn = "<";
							else z_zn = "=";
						} //else
						for (i1 = 1; i1 <= j; i1++)
							if ((prim == prim1[i1-1]) && sn && prim!="")
								flag = 1;
						// a is 1..9 in every branch, so this length test never rejects a question.
						if (flag  == 0 && PABCSystem.Length(sa)<3)
						break;
					}
					while (!(1 == 0));
					prim1[j-1] = PABCSystem.ClipShortString(prim,80);j = j + 1;
					GraphABC.Font().Size=20;
					GraphABC.Font().Color=System.Drawing.Color.Red;
					PABCSystem.Str(ii, ref cc);
					GraphABC.SetPenColor(System.Drawing.Color.Green);
					GraphABC.SetPenWidth(3);
					
					GraphABC.DrawCircle(55, 55, 30);
					GraphABC.FillCircle(55, 55, 30);
					GraphABC.TextOut(38, 37, cc);
					GraphABC.DrawCircle(745, 55, 30);
					GraphABC.DrawCircle(250, 55, 30);GraphABC.FillCircle(250, 55, 30);GraphABC.TextOut(235, 37, "20");
					GraphABC.Font().Size=11;
					GraphABC.TextOut(93, 45, "<- Вопрос из ->");GraphABC.TextOut(555, 45, "Текущая отметка ->");
					GraphABC.Font().Size=14;
					GraphABC.TextOut(380, 25, "ТЕМА:");
					GraphABC.Font().Color=System.Drawing.Color.Black;
					GraphABC.Font().Size=11;
					GraphABC.TextOut(330, 50, PABCSystem.Copy(tema[schet2-1], 1, 20) + " ");
					GraphABC.TextOut(330, 70, PABCSystem.Copy(tema[schet2-1], 21, 20));
					GraphABC.SetPenColor(System.Drawing.Color.Blue);
					GraphABC.SetPenWidth(3);
					GraphABC.DrawRectangle(320, 48,520, 95);
					GraphABC.Font().Size=45;
					GraphABC.Font().Color=System.Drawing.Color.Blue;
					GraphABC.FillRoundRect(20,  100, 780, 390, 10, 10);
					GraphABC.SetPenColor(System.Drawing.Color.Red);
					GraphABC.SetPenWidth(3);
					GraphABC.DrawRectangle(20, 110,780, 390);
					GraphABC.TextOut(150, 180, prim);
					zn="";
					ch = PABCSystem.Chr(248);
					GraphABC.SetFontStyle(FontStyleType.fsBoldItalic);
					GraphABC.Font().Color=System.Drawing.Color.DarkGreen;
					GraphABC.Font().Size=40;
					GraphABC.TextOut(20, 395, "Поставьте знак >,< или =");
					GraphABC.SetFontStyle(FontStyleType.fsBold);
					GraphABC.SetBrushColor(System.Drawing.Color.LightBlue);
					GraphABC.SetBrushStyle(BrushStyleType.bsHatch);
					GraphABC.SetPenWidth(3);
					znak_rav = PABCSystem.Pos("?",prim,1);
					while (!(PABCSystem.Ord(ch) == 13) || (PABCSystem.Length(zn) == 0))
					{
						GraphABC.Font().Color=System.Drawing.Color.DarkBlue;
						GraphABC.Font().Size=45;
						switch (PABCSystem.Ord(ch))
						{
							case 8:
								if (PABCSystem.Length(zn) > 0) GraphABC.Font().Size=45;
								GraphABC.Font().Color=System.Drawing.Color.Blue;
								PABCSystem.StringDefaultPropertySet(ref prim, znak_rav-1, '?');
								znak_rav = PABCSystem.Pos("?",prim,1);
								zn="";
								GraphABC.TextOut(150, 180, prim + " ");
								ch = PABCSystem.Chr(249);
								break;
							case 27:
								ii = 100;
								zn = "-1234567890000000";
								ch = PABCSystem.Chr(13);
								k = 0;
								break;
							case 60:
							case 61:
							case 62:
								if (PABCSystem.Length(zn) >= 0 &&
									PABCSystem.Length(zn) <= PABCSystem.Length(z_zn)-1)
								{
									zn = ch.ToString();
									PABCSystem.StringDefaultPropertySet(ref prim,znak_rav-1,ch);
									GraphABC.TextOut(150, 180, prim + " ");
									znak_rav = PABCSystem.Pos(zn, prim, 1);
									ch = PABCSystem.Chr(249);
								}
								break;
						} //switch ord ch
						PABCSystem.Sleep(PABCSystem.Random(10));
					} //while ord ch
					if (zn != "-1234567890000000")
						k=(otvet(z_zn,zn,prim));
					otm[schet] = otm[schet] + k / 20d * ball;
					PABCSystem.Str(PABCSystem.Round(otm[schet] * 10) / 10d, ref otmetka);
					GraphABC.FillCircle(745, 55, 30);
					GraphABC.Font().Color=System.Drawing.Color.Red;
					GraphABC.Font().Size=20;
					GraphABC.TextOut(725, 37, otmetka);
					ii = ii + 1;
					GraphABC.FillRoundRect(20, 150, 780, 580, 10, 10);
					// The idle value put back here means the after-topic loop below waits for a
					// fresh Enter.
					ch = PABCSystem.Chr(249);
				}//while ii
				rez(schet2);
				GraphABC.SetBrushStyle(BrushStyleType.bsSolid);
				men = 1;
				
				t1 = menu_per(4);
				
				while (PABCSystem.Ord(ch) != 13)
				{
					PABCSystem.Sleep(100);
					if (key_old == 40 || key_old == 38)
						t1 = menu_per(4);
					key_old = 20;
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 255 + ysrwindow && my < 290 + ysrwindow) && men != 1)
					{
						men = 1; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 305 + ysrwindow && my < 340 + ysrwindow) && men != 2)
					{
						men = 2; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 355 + ysrwindow && my < 390 + ysrwindow) && men != 3)
					{
						men = 3; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 405 + ysrwindow && my < 440 + ysrwindow) && men != 4)
					{
						men = 4; mmd = 5;
						t1 = menu_per(4);
					}
				} //while ord
				
				switch (t1)
				{
					case 1: continue;
					// For this topic schet is 88, so saving writes slot 87 of schet_rez and
					// otm_rezS.
					case 2:
						schet_rez[schet-1]="";
						int otv10 = PABCSystem.Trunc(PABCSystem.Round(otm[schet]*10));
						for (int x = 1; x <= otv10; x++)
							schet_rez[schet-1] = schet_rez[schet-1] + (char)(PABCSystem.Random(65,200));
						PABCSystem.Str((schet_rez[schet-1].Length) / 10d, ref otm_rezS[schet-1]);
						rez_save();
						continue;
					case 3:
						schet_rez[schet-1]="";
						int otv11 = PABCSystem.Trunc(PABCSystem.Round(otm[schet]*10));
						for (int x = 1; x <= otv11; x++)
							schet_rez[schet-1] = schet_rez[schet-1] + (char)(PABCSystem.Random(65,200));
						PABCSystem.Str((schet_rez[schet-1].Length) / 10d, ref otm_rezS[schet-1]);
						rez_save();
						goto konec;
					case 4: goto konec;
				}
				
				// This label is reached from main menu item 7, or by running on from the previous
				// topic when its switch matched no case.
				nedcifr:
				schet = 89;otm[schet] = 0;schet2 = 7;
				tema[schet2-1] = PABCSystem.ClipShortString("Неизвестная цифра",80);
				ch = PABCSystem.Chr(249);
				oknogl();
				nul ();
				flag=0;j = 1;
				ii = 1;
				while (ii <= 20)
				{
					// pr1..pr7 are the instruction lines drawn under the question. They are
					// cleared before each question and again before each draw, so a redraw after a
					// duplicate starts from blank lines.
					pr1="";
					pr2="";
					pr3="";
					pr4="";
					pr5="";
					pr6="";
					pr7="";
					
					do
					{
						pr1="";
						pr2="";
						pr3="";
						pr4="";
						pr5="";
						pr6="";
						pr7="";
						
						flag = 0;
						// Random(10000000) + 1000000 yields 1000000..10999999, a seven- or
						// eight-digit number.
						// A number is redrawn while it has no digit 1..8 after the first and its
						// first digit is 1 or 9, since no place could then be picked below.
						do
						{
							// For example, 1000000 gives "1000000". After the first digit only 0s
							// remain and the first digit is 1, so it is redrawn.
							a = PABCSystem.Random(10000000) + 1000000;
							PABCSystem.Str(a,ref sa);
						}
						while (sa.Substring(1).Trim('0', '9') == "" && (sa[0] == '1' || sa[0] == '9'));
						// d copies a, so sd keeps the full number for the right side while sa gets
						// the blank.
						d = a;
						PABCSystem.Str(d,ref sd);
						// c = 10 fails the 1..8 test, so the position loop always runs at least
						// once.
						c = 10;
						// Keeps drawing positions until the digit c is 1..8. A leading '1' is
						// skipped too, so a smaller digit cannot be needed at the first place. The
						// range 1..8 ensures both c-1 and c+1 are single digits.
						while (!(c < 9 && c >= 1))
						{
							// Random(Length)+1 gives a 1-based position from 1 to the digit count.
							b = PABCSystem.Random(PABCSystem.Length(sd)) + 1;
							if (b == 1 && sd[0] == '1')
								c = 10;
							else
								PABCSystem.Val(sd[b-1].ToString(),ref c,ref err);
						}
						
						// Four question kinds follow: the smallest digit for '>', the largest
						// digit for '<', the sum of all digits valid for '<', and the sum of all
						// digits valid for '>'. For example, c = 4 gives 5, 3, 0+1+2+3 = 6 and
						// 5+6+7+8+9 = 35.
						if (PABCSystem.Random(3) == 1)
						{
							// The first kind has chance 1/3, the second 2/9, and the last two 2/9
							// each, since each later test runs only when the earlier ones fail.
							// For example, "4827361" with b = 3 shows "48_7361 > 4827361" and the
							// answer is 3.
							PABCSystem.StringDefaultPropertySet(ref sa, b-1, '_');
							prim=sa+" > "+sd;
							pr1="Вместо знака \"_\" поставьте наименьшую цифру";
							pr2="чтобы выполнялось данное неравенство";
							pr3="";
							// z_zn holds the answer as text. For the first two kinds it is one
							// digit, so only one character can be typed.
							PABCSystem.Str(c + 1,ref z_zn);
						}
						else
							if (PABCSystem.Random(3) == 1)
						{
							PABCSystem.StringDefaultPropertySet(ref sa, b-1, '_');
							prim=sa+" < "+sd;
							pr1="Вместо знака \"_\" поставьте наибольшую цифру";
							pr2="чтобы выполнялось данное неравенство";
							pr3="";
							// c is at least 1, so c-1 is never below 0. For example, a digit 7
							// gives the answer 6.
							PABCSystem.Str(c - 1,ref z_zn);
						} else
							if (PABCSystem.Random(2) == 1)
						{
							PABCSystem.StringDefaultPropertySet(ref sa, b-1, '_');
							prim=sa+" < "+sd;
							pr1="Чему равна сумма всех цифр, которые можно";
							pr2="поставить вместо знака \"_\", чтобы неравенство";
							pr3="было верным?";
							// f adds 0..c-1, which can give a two-digit answer. For example, c = 8
							// gives 28, which allows two typed characters.
							f = 0;
							for (itt = 0; itt <= c - 1; itt++)
								f = f + itt;
							PABCSystem.Str(f,ref z_zn);
						} else
						{
							PABCSystem.StringDefaultPropertySet(ref sa, b-1, '_');
							prim=sa+" > "+sd;
							pr1="Чему равна сумма всех цифр, которые можно";
							pr2="поставить вместо знака \"_\", чтобы неравенство";
							pr3="было верным?";
							f = 0;
							// f adds c+1..9. For example, c = 1 gives 2+3+...+9 = 44.
							for (itt = c + 1; itt <= 9; itt++)
								f = f + itt;
							PABCSystem.Str(f,ref z_zn);
						}
						// This scan has no sn or empty-text test. prim always holds the numbers in
						// this topic, so it is never empty.
						for (i1 = 1; i1 <= j; i1++)
							if ((prim == prim1[i1-1])) flag = 1;
					}
					while (!(flag == 0));
					prim1[j-1] = PABCSystem.ClipShortString(prim,80);j = j + 1;
					GraphABC.Font().Size=20;
					GraphABC.Font().Color=System.Drawing.Color.Red;
					PABCSystem.Str(ii, ref cc);
					GraphABC.SetPenColor(System.Drawing.Color.Green);
					GraphABC.SetPenWidth(3);
					
					GraphABC.DrawCircle(55, 55, 30);
					GraphABC.FillCircle(55, 55, 30);
					GraphABC.TextOut(38, 37, cc);
					GraphABC.DrawCircle(745, 55, 30);
					GraphABC.DrawCircle(250, 55, 30);GraphABC.FillCircle(250, 55, 30);GraphABC.TextOut(235, 37, "20");
					GraphABC.Font().Size=11;
					GraphABC.TextOut(93, 45, "<- Вопрос из ->");GraphABC.TextOut(555, 45, "Текущая отметка ->");
					GraphABC.Font().Size=14;
					GraphABC.TextOut(380, 25, "ТЕМА:");
					GraphABC.Font().Color=System.Drawing.Color.Black;
					GraphABC.Font().Size=11;
					GraphABC.TextOut(330, 50, PABCSystem.Copy(tema[schet2-1], 1, 19) + " ");
					GraphABC.TextOut(330, 70, PABCSystem.Copy(tema[schet2-1], 20, 20));
					GraphABC.SetPenColor(System.Drawing.Color.Blue);
					GraphABC.SetPenWidth(3);
					GraphABC.DrawRectangle(320, 48,520, 95);
					GraphABC.Font().Size=45;
					GraphABC.Font().Color=System.Drawing.Color.Blue;
					GraphABC.FillRoundRect(20,  100, 780, 390, 10, 10);
					GraphABC.SetPenColor(System.Drawing.Color.Red);
					GraphABC.SetPenWidth(3);
					GraphABC.DrawRectangle(20, 110,780, 390);
					// Eight-digit questions plus the sign are drawn from x=50, and the instruction
					// lines go below them at y = 260, 300 and 340.
					GraphABC.TextOut(50, 180, prim);
					GraphABC.Font().Size=22;
					GraphABC.TextOut(25, 260, pr1);GraphABC.TextOut(25, 300, pr2);GraphABC.TextOut(25, 340, pr3);
					zn="";
					ch = PABCSystem.Chr(248);
					GraphABC.SetFontStyle(FontStyleType.fsBoldItalic);
					GraphABC.Font().Color=System.Drawing.Color.DarkGreen;
					GraphABC.Font().Size=25;
					GraphABC.TextOut(20, 400, "Введите цифру или число:");
					GraphABC.SetFontStyle(FontStyleType.fsBold);
					GraphABC.SetBrushColor(System.Drawing.Color.LightBlue);
					GraphABC.SetBrushStyle(BrushStyleType.bsHatch);
					GraphABC.SetPenWidth(3);
					// These topics contain no '?', so znak_rav is unused by the digit-entry
					// Backspace below.
					znak_rav = PABCSystem.Pos("?",prim,1);
					while (!(PABCSystem.Ord(ch) == 13) || (PABCSystem.Length(zn) == 0))
					{
						GraphABC.Font().Color=System.Drawing.Color.DarkBlue;
						// Typed text uses 35 points and is drawn in the answer box at (560,395).
						GraphABC.Font().Size=35;
						switch (PABCSystem.Ord(ch))
						{
							// Backspace removes one typed character, then repaints the answer box.
							case 8:
								if (PABCSystem.Length(zn) > 0)
									PABCSystem.Delete(ref  zn, PABCSystem.Length(zn), 1);
								// The box is refilled before the shorter text is drawn, so the
								// removed character does not stay visible.
								GraphABC.FillRoundRect(555,  394, 780, 500, 10, 10);
								GraphABC.TextOut(560, 395, zn);
								ch = PABCSystem.Chr(249);
								break;
							case 27:
								ii = 100;
								zn = "-1234567890000000";
								ch = PABCSystem.Chr(13);k = 0;
								break;
							case 48:
							case 49:
							case 50:
							case 51:
							case 52:
							case 53:
							case 54:
							case 55:
							case 56:
							case 57:
							case 60:
							case 61:
							case 62:
								// Input is capped at the length of the expected answer. For
								// example, an answer of "35" allows at most two characters. Sign
								// keys are accepted here as characters as well.
								if (PABCSystem.Length(zn) >= 0 &&
									PABCSystem.Length(zn) <= PABCSystem.Length(z_zn)-1)
									zn=zn + ch;
								// The text is redrawn even when a key is refused, so the box
								// always shows the current zn.
								GraphABC.TextOut(560, 395, zn);
								ch = PABCSystem.Chr(249);
								break;
						} //switch ord ch
						PABCSystem.Sleep(PABCSystem.Random(10));
					} //while ord ch
					if (zn != "-1234567890000000")
						k=(otvet(z_zn,zn,prim));
					otm[schet] = otm[schet] + k / 20d * ball;
					PABCSystem.Str(PABCSystem.Round(otm[schet] * 10) / 10d, ref otmetka);
					GraphABC.FillCircle(745, 55, 30);
					GraphABC.Font().Color=System.Drawing.Color.Red;
					GraphABC.Font().Size=20;
					GraphABC.TextOut(725, 37, otmetka);
					ii = ii + 1;
					GraphABC.FillRoundRect(20, 150, 780, 580, 10, 10);
					ch = PABCSystem.Chr(249);
				}//while ii
				rez(schet2);
				GraphABC.SetBrushStyle(BrushStyleType.bsSolid);
				men = 1;
				
				t1 = menu_per(4);
				
				while (PABCSystem.Ord(ch) != 13)
				{
					PABCSystem.Sleep(100);
					if (key_old == 40 || key_old == 38)
						t1 = menu_per(4);
					key_old = 20;
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 255 + ysrwindow && my < 290 + ysrwindow) && men != 1)
					{
						men = 1; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 305 + ysrwindow && my < 340 + ysrwindow) && men != 2)
					{
						men = 2; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 355 + ysrwindow && my < 390 + ysrwindow) && men != 3)
					{
						men = 3; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 405 + ysrwindow && my < 440 + ysrwindow) && men != 4)
					{
						men = 4; mmd = 5;
						t1 = menu_per(4);
					}
				} //while ord
				
				switch (t1)
				{
					case 1: continue;
					// For this topic schet is 89, so saving writes slot 88 of schet_rez and
					// otm_rezS.
					case 2:
						schet_rez[schet-1]="";
						int otv12 = PABCSystem.Trunc(PABCSystem.Round(otm[schet]*10));
						for (int x = 1; x <= otv12; x++)
							schet_rez[schet-1] = schet_rez[schet-1] + (char)(PABCSystem.Random(65,200));
						PABCSystem.Str((schet_rez[schet-1].Length) / 10d, ref otm_rezS[schet-1]);
						rez_save();
						continue;
					case 3:
						schet_rez[schet-1]="";
						int otv13 = PABCSystem.Trunc(PABCSystem.Round(otm[schet]*10));
						for (int x = 1; x <= otv13; x++)
							schet_rez[schet-1] = schet_rez[schet-1] + (char)(PABCSystem.Random(65,200));
						PABCSystem.Str((schet_rez[schet-1].Length) / 10d, ref otm_rezS[schet-1]);
						rez_save();
						goto konec;
					case 4: goto konec;
				}
				
				// This label is reached from main menu item 8, or by running on from the previous
				// topic when its switch matched no case.
				chifr:
				schet = 90;otm[schet] = 0;schet2 = 8;
				tema[schet2-1] = PABCSystem.ClipShortString("Цифра разряда числа",80);
				ch = PABCSystem.Chr(249);
				oknogl();
				nul ();
				flag=0;j = 1;
				ii = 1;
				while (ii <= 20)
				{
					pr1="";
					pr2="";
					pr3="";
					pr4="";
					pr5="";
					pr6="";
					pr7="";
					
					do
					{
						pr1="";
						pr2="";
						pr3="";
						pr4="";
						pr5="";
						pr6="";
						pr7="";
						
						flag = 0;
						// a falls in 100000..1000099999, so sa has six to ten digits, and b never
						// exceeds that length.
						a = PABCSystem.Random(1000000000) + 100000;
						PABCSystem.Str(a,ref sa);
						// b is a place counted from the right, where 1 means units. It never
						// exceeds the digit count, so RightStr always has enough characters.
						b = PABCSystem.Random(PABCSystem.Length(sa)) + 1;
						// The cases differ only in the wording of pr1, and the answer formula is
						// the same for all of them. Cases 9 and 10 leave pr2 as the empty string
						// set at the top of the draw.
						switch (b)
						{
							case 1: prim=sa;
								pr1=("Какая цифра стоит в разряде единиц?");
								pr2="";
								// RightStr takes the last b characters, and [0] is then the b-th
								// digit from the right. For example, "4827361" with b = 3 gives
								// "361", so the answer is '3', the hundreds digit.
								z_zn=PABCSystem.RightStr(sa, b);
								z_zn=z_zn[0].ToString();
								break;
							case 2: prim=sa;
								pr1=("Какая цифра стоит в разряде десятков?");
								pr2="";
								z_zn=PABCSystem.RightStr(sa, b);
								z_zn=z_zn[0].ToString();
								break;
							case 3: prim=sa;
								pr1=("Какая цифра стоит в разряде сотен?");
								pr2="";
								z_zn=PABCSystem.RightStr(sa, b);
								z_zn=z_zn[0].ToString();
								break;
							case 4: prim=sa;
								pr1=("Какая цифра стоит в разряде тысяч?");
								pr2="";
								z_zn=PABCSystem.RightStr(sa, b);
								z_zn=z_zn[0].ToString();
								break;
							case 5: prim=sa;
								pr1=("Какая цифра стоит в разряде десятков тысяч?");
								pr2="";
								z_zn=PABCSystem.RightStr(sa, b);
								z_zn=z_zn[0].ToString();
								break;
							case 6: prim=sa;
								pr1=("Какая цифра стоит в разряде сотен тысяч?");
								pr2="";
								z_zn=PABCSystem.RightStr(sa, b);
								z_zn=z_zn[0].ToString();
								break;
							case 7: prim=sa;
								pr1=("Какая цифра стоит в разряде миллионов?");
								pr2="";
								z_zn=PABCSystem.RightStr(sa, b);
								z_zn=z_zn[0].ToString();
								break;
							case 8: prim=sa;
								pr1=("Какая цифра стоит в разряде десятков миллионов?");
								pr2="";
								z_zn=PABCSystem.RightStr(sa, b);
								z_zn=z_zn[0].ToString();
								break;
							case 9: prim=sa;
								pr1=("Какая цифра стоит в разряде сотен миллионов?");
								z_zn=PABCSystem.RightStr(sa, b);
								z_zn=z_zn[0].ToString();
								break;
							case 10: prim=sa;
								pr1=("Какая цифра стоит в разряде миллиардов?");
								z_zn=PABCSystem.RightStr(sa, b);
								z_zn=z_zn[0].ToString();
								break;
						} //case
						
						// prim holds only the number, so the same number asked for a different
						// place also counts as a repeat and is redrawn.
						for (i1 = 1; i1 <= j; i1++)
							if ((prim == prim1[i1-1])) flag = 1;
					}
					while (!(flag == 0));
					prim1[j-1] = PABCSystem.ClipShortString(prim,80);j = j + 1;
					GraphABC.Font().Size=20;
					GraphABC.Font().Color=System.Drawing.Color.Red;
					PABCSystem.Str(ii, ref cc);
					GraphABC.SetPenColor(System.Drawing.Color.Green);
					GraphABC.SetPenWidth(3);
					
					GraphABC.DrawCircle(55, 55, 30);
					GraphABC.FillCircle(55, 55, 30);
					GraphABC.TextOut(38, 37, cc);
					GraphABC.DrawCircle(745, 55, 30);
					GraphABC.DrawCircle(250, 55, 30);GraphABC.FillCircle(250, 55, 30);GraphABC.TextOut(235, 37, "20");
					GraphABC.Font().Size=11;
					GraphABC.TextOut(93, 45, "<- Вопрос из ->");GraphABC.TextOut(555, 45, "Текущая отметка ->");
					GraphABC.Font().Size=14;
					GraphABC.TextOut(380, 25, "ТЕМА:");
					GraphABC.Font().Color=System.Drawing.Color.Black;
					GraphABC.Font().Size=11;
					GraphABC.TextOut(330, 50, PABCSystem.Copy(tema[schet2-1], 1, 19) + " ");
					GraphABC.TextOut(330, 70, PABCSystem.Copy(tema[schet2-1], 20, 20));
					GraphABC.SetPenColor(System.Drawing.Color.Blue);
					GraphABC.SetPenWidth(3);
					GraphABC.DrawRectangle(320, 48,520, 95);
					GraphABC.Font().Size=45;
					GraphABC.Font().Color=System.Drawing.Color.Blue;
					GraphABC.FillRoundRect(20,  100, 780, 390, 10, 10);
					GraphABC.SetPenColor(System.Drawing.Color.Red);
					GraphABC.SetPenWidth(3);
					GraphABC.DrawRectangle(20, 110,780, 390);
					// The number is drawn at x=150, and its question text is drawn below it at y =
					// 260 and 300.
					GraphABC.TextOut(150, 180, prim);
					GraphABC.Font().Size=22;
					GraphABC.TextOut(25, 260, pr1);GraphABC.TextOut(25, 300, pr2);
					zn="";
					ch = PABCSystem.Chr(248);
					GraphABC.SetFontStyle(FontStyleType.fsBoldItalic);
					GraphABC.Font().Color=System.Drawing.Color.DarkGreen;
					GraphABC.Font().Size=25;
					GraphABC.TextOut(20, 400, "Введите цифру или число:");
					GraphABC.SetFontStyle(FontStyleType.fsBold);
					GraphABC.SetBrushColor(System.Drawing.Color.LightBlue);
					GraphABC.SetBrushStyle(BrushStyleType.bsHatch);
					GraphABC.SetPenWidth(3);
					znak_rav = PABCSystem.Pos("?",prim,1);
					while (!(PABCSystem.Ord(ch) == 13) || (PABCSystem.Length(zn) == 0))
					{
						GraphABC.Font().Color=System.Drawing.Color.DarkBlue;
						GraphABC.Font().Size=35;
						switch (PABCSystem.Ord(ch))
						{
							case 8:
								if (PABCSystem.Length(zn) > 0)
									PABCSystem.Delete(ref  zn, PABCSystem.Length(zn), 1);
								GraphABC.FillRoundRect(555,  394, 780, 500, 10, 10);
								GraphABC.TextOut(560, 395, zn);
								ch = PABCSystem.Chr(249);
								break;
							case 27:
								ii = 100;
								zn = "-1234567890000000";
								ch = PABCSystem.Chr(13);k = 0;
								break;
							case 48:
							case 49:
							case 50:
							case 51:
							case 52:
							case 53:
							case 54:
							case 55:
							case 56:
							case 57:
							case 60:
							case 61:
							case 62:
								if (PABCSystem.Length(zn) >= 0 &&
									PABCSystem.Length(zn) <= PABCSystem.Length(z_zn)-1)
									zn=zn + ch;
								GraphABC.TextOut(560, 395, zn);
								ch = PABCSystem.Chr(249);
								break;
						} //switch ord ch
						PABCSystem.Sleep(PABCSystem.Random(10));
					} //while ord ch
					if (zn != "-1234567890000000")
						k=(otvet(z_zn,zn,prim));
					otm[schet] = otm[schet] + k / 20d * ball;
					PABCSystem.Str(PABCSystem.Round(otm[schet] * 10) / 10d, ref otmetka);
					GraphABC.FillCircle(745, 55, 30);
					GraphABC.Font().Color=System.Drawing.Color.Red;
					GraphABC.Font().Size=20;
					GraphABC.TextOut(725, 37, otmetka);
					ii = ii + 1;
					GraphABC.FillRoundRect(20, 150, 780, 580, 10, 10);
					ch = PABCSystem.Chr(249);
				}//while ii
				rez(schet2);
				GraphABC.SetBrushStyle(BrushStyleType.bsSolid);
				men = 1;
				
				t1 = menu_per(4);
				
				while (PABCSystem.Ord(ch) != 13)
				{
					PABCSystem.Sleep(100);
					if (key_old == 40 || key_old == 38)
						t1 = menu_per(4);
					key_old = 20;
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 255 + ysrwindow && my < 290 + ysrwindow) && men != 1)
					{
						men = 1; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 305 + ysrwindow && my < 340 + ysrwindow) && men != 2)
					{
						men = 2; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 355 + ysrwindow && my < 390 + ysrwindow) && men != 3)
					{
						men = 3; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 405 + ysrwindow && my < 440 + ysrwindow) && men != 4)
					{
						men = 4; mmd = 5;
						t1 = menu_per(4);
					}
				} //while ord
				
				switch (t1)
				{
					case 1: continue;
					// For this topic schet is 90, so saving writes slot 89 of schet_rez and
					// otm_rezS.
					case 2:
						schet_rez[schet-1]="";
						int otv14 = PABCSystem.Trunc(PABCSystem.Round(otm[schet]*10));
						for (int x = 1; x <= otv14; x++)
							schet_rez[schet-1] = schet_rez[schet-1] + (char)(PABCSystem.Random(65,200));
						PABCSystem.Str((schet_rez[schet-1].Length) / 10d, ref otm_rezS[schet-1]);
						rez_save();
						continue;
					case 3:
						schet_rez[schet-1]="";
						int otv15 = PABCSystem.Trunc(PABCSystem.Round(otm[schet]*10));
						for (int x = 1; x <= otv15; x++)
							schet_rez[schet-1] = schet_rez[schet-1] + (char)(PABCSystem.Random(65,200));
						PABCSystem.Str((schet_rez[schet-1].Length) / 10d, ref otm_rezS[schet-1]);
						rez_save();
						goto konec;
					case 4: goto konec;
				}
				
				// This label is reached from main menu item 9, or by running on from the previous
				// topic when its switch matched no case.
				klass:
				schet = 91;otm[schet] = 0;schet2 = 9;
				tema[schet2-1] = PABCSystem.ClipShortString("Классы  в  записи  числа",80);
				ch = PABCSystem.Chr(249);
				oknogl();
				nul ();
				flag=0;j = 1;
				ii = 1;
				while (ii <= 20)
				{
					pr1="";
					pr2="";
					pr3="";
					pr4="";
					pr5="";
					pr6="";
					pr7="";
					
					do
					{
						pr1="";
						pr2="";
						pr3="";
						pr4="";
						pr5="";
						pr6="";
						pr7="";
						
						flag = 0;
						// a falls in 100000000..999999999, so sa always has nine digits and the
						// indexes 0..8 are always valid. Index 8 is units, 6 is hundreds, 3 to 5
						// are the thousands class, and 0 is hundreds of millions.
						a = PABCSystem.Random(900000000) + 100000000;
						PABCSystem.Str(a,ref sa);
						// There are fifteen kinds. Kinds 1..9 ask for one digit, 10..12 for the
						// digit sum of one class, and 13..15 for a sum across all three classes.
						b = PABCSystem.Random(15) + 1;
						switch (b)
						{
							case 1: prim=sa;
								pr1 = "Сколько единиц в классе единиц данного";
								pr2 = "числа?";
								// For example, 123456789 gives 9 for units, 8 for tens and 7 for
								// hundreds in the units class.
								z_zn=sa[8].ToString();
								break;
							case 2: prim=sa;
								pr1 = "Сколько десятков в классе единиц данного";
								pr2 = "числа?";
								z_zn=sa[7].ToString();
								break;
							case 3: prim=sa;
								pr1 = "Сколько сотен в классе единиц данного";
								pr2 = "числа?";
								z_zn=sa[6].ToString();
								break;
							
							case 4: prim=sa;
								pr1 = "Сколько единиц в классе тысяч данного";
								pr2 = "числа?";
								// For 123456789 the thousands class is 456, so the answers are 6
								// units, 5 tens and 4 hundreds.
								z_zn=sa[5].ToString();
								break;
							case 5: prim=sa;
								pr1 = "Сколько десятков в классе тысяч данного";
								pr2 = "числа?";
								z_zn=sa[4].ToString();
								break;
							case 6: prim=sa;
								pr1 = "Сколько сотен в классе тысяч данного";
								pr2 = "числа?";
								z_zn=sa[3].ToString();
								break;
							
							case 7: prim=sa;
								pr1 = "Сколько единиц в классе миллионов данного ";
								pr2 = "числа?";
								z_zn =sa[2].ToString();
								break;
							case 8: prim=sa;
								pr1 = "Сколько десятков в классе миллионов данного";
								pr2 = "числа?";
								z_zn=sa[1].ToString();
								break;
							case 9: prim=sa;
								pr1 = "Сколько сотен в классе миллионов данного";
								pr2 = "числа?";
								// For 123456789 the millions class is 123, so the answers are 3
								// units, 2 tens and 1 hundred.
								z_zn=sa[0].ToString();
								break;
							
							case 10: prim=sa;
								pr1 = "Чему равна сумма цифр класса единиц данного";
								pr2 = "числа?";
								// Val turns each digit character back into a number. a, b and c
								// can be reused, because the question text is already fixed in
								// prim. For 123456789 this gives 9+8+7 = 24.
								PABCSystem.Val(sa[8].ToString(),ref a,ref err);
								PABCSystem.Val(sa[7].ToString(),ref b,ref err);
								PABCSystem.Val(sa[6].ToString(),ref c,ref err);
								PABCSystem.Str(a + b + c,ref z_zn);
								break;
							case 11: prim=sa;
								pr1 = "Чему равна сумма цифр класса тысяч данного";
								pr2 = "числа?";
								// For 123456789 this gives 6+5+4 = 15.
								PABCSystem.Val(sa[5].ToString(),ref a,ref err);
								PABCSystem.Val(sa[4].ToString(),ref b,ref err);
								PABCSystem.Val(sa[3].ToString(),ref c,ref err);
								PABCSystem.Str(a + b + c,ref z_zn);
								break;
							case 12: prim=sa;
								pr1 = "Чему равна сумма цифр класса миллионов данного числа?";
								pr2 = "";
								// For 123456789 this gives 3+2+1 = 6.
								PABCSystem.Val(sa[2].ToString(),ref a,ref err);
								PABCSystem.Val(sa[1].ToString(),ref b,ref err);
								PABCSystem.Val(sa[0].ToString(),ref c,ref err);
								PABCSystem.Str(a + b + c,ref z_zn);
								break;
							
							// Adds the units digit of each class. For example, 123456789 gives
							// 9+6+3 = 18.
							case 13: prim=sa;
								pr1 = "Чему равна сумма единиц всех классов данного числа?";
								pr2 = "";
								PABCSystem.Val(sa[8].ToString(),ref a,ref err);
								PABCSystem.Val(sa[5].ToString(),ref b,ref err);
								PABCSystem.Val(sa[2].ToString(),ref c,ref err);
								PABCSystem.Str(a + b + c,ref z_zn);
								break;
							
							case 14: prim=sa;
								pr1 = "Чему равна сумма десятков всех классов данного числа?";
								pr2 = "";
								// The tens digits are at indexes 7, 4 and 1. For 123456789 that is
								// 8+5+2 = 15.
								PABCSystem.Val(sa[7].ToString(),ref a, ref  err);
								PABCSystem.Val(sa[4].ToString(),ref b, ref  err);
								PABCSystem.Val(sa[1].ToString(),ref c, ref  err);
								PABCSystem.Str(a + b + c,ref z_zn);
								break;
							
							case 15: prim=sa;
								pr1 = "Чему равна сумма сотен всех классов данного числа?";
								pr2 = "";
								// The hundreds digits are at indexes 6, 3 and 0. For 123456789
								// that is 7+4+1 = 12.
								PABCSystem.Val(sa[6].ToString(),ref a, ref  err);
								PABCSystem.Val(sa[3].ToString(),ref b, ref  err);
								PABCSystem.Val(sa[0].ToString(),ref c, ref  err);
								PABCSystem.Str(a + b + c,ref z_zn);
								break;
						} //case
						
						for (i1 = 1; i1 <= j; i1++)
							if ((prim == prim1[i1-1])) flag = 1;
					}
					while (!(flag == 0));
					prim1[j-1] = PABCSystem.ClipShortString(prim,80);j = j + 1;
					GraphABC.Font().Size=20;
					GraphABC.Font().Color=System.Drawing.Color.Red;
					PABCSystem.Str(ii, ref cc);
					GraphABC.SetPenColor(System.Drawing.Color.Green);
					GraphABC.SetPenWidth(3);
					
					GraphABC.DrawCircle(55, 55, 30);
					GraphABC.FillCircle(55, 55, 30);
					GraphABC.TextOut(38, 37, cc);
					GraphABC.DrawCircle(745, 55, 30);
					GraphABC.DrawCircle(250, 55, 30);GraphABC.FillCircle(250, 55, 30);GraphABC.TextOut(235, 37, "20");
					GraphABC.Font().Size=11;
					GraphABC.TextOut(93, 45, "<- Вопрос из ->");GraphABC.TextOut(555, 45, "Текущая отметка ->");
					GraphABC.Font().Size=14;
					GraphABC.TextOut(380, 25, "ТЕМА:");
					GraphABC.Font().Color=System.Drawing.Color.Black;
					GraphABC.Font().Size=11;
					GraphABC.TextOut(330, 50, PABCSystem.Copy(tema[schet2-1], 1, 19) + " ");
					GraphABC.TextOut(330, 70, PABCSystem.Copy(tema[schet2-1], 20, 20));
					GraphABC.SetPenColor(System.Drawing.Color.Blue);
					GraphABC.SetPenWidth(3);
					GraphABC.DrawRectangle(320, 48,520, 95);
					GraphABC.Font().Size=45;
					GraphABC.Font().Color=System.Drawing.Color.Blue;
					GraphABC.FillRoundRect(20,  100, 780, 390, 10, 10);
					GraphABC.SetPenColor(System.Drawing.Color.Red);
					GraphABC.SetPenWidth(3);
					GraphABC.DrawRectangle(20, 110,780, 390);
					GraphABC.TextOut(150, 180, prim);
					GraphABC.Font().Size=22;
					GraphABC.TextOut(25, 260, pr1);GraphABC.TextOut(25, 300, pr2);
					zn="";
					ch = PABCSystem.Chr(248);
					GraphABC.SetFontStyle(FontStyleType.fsBoldItalic);
					GraphABC.Font().Color=System.Drawing.Color.DarkGreen;
					GraphABC.Font().Size=25;
					GraphABC.TextOut(20, 400, "Введите цифру или число:");
					GraphABC.SetFontStyle(FontStyleType.fsBold);
					GraphABC.SetBrushColor(System.Drawing.Color.LightBlue);
					GraphABC.SetBrushStyle(BrushStyleType.bsHatch);
					GraphABC.SetPenWidth(3);
					znak_rav = PABCSystem.Pos("?",prim,1);
					while (!(PABCSystem.Ord(ch) == 13) || (PABCSystem.Length(zn) == 0))
					{
						GraphABC.Font().Color=System.Drawing.Color.DarkBlue;
						GraphABC.Font().Size=35;
						switch (PABCSystem.Ord(ch))
						{
							case 8:
								if (PABCSystem.Length(zn) > 0)
									PABCSystem.Delete(ref  zn, PABCSystem.Length(zn), 1);
								GraphABC.FillRoundRect(555,  394, 780, 500, 10, 10);
								GraphABC.TextOut(560, 395, zn);
								ch = PABCSystem.Chr(249);
								break;
							case 27:
								ii = 100;
								zn = "-1234567890000000";
								ch = PABCSystem.Chr(13);k = 0;
								break;
							case 48:
							case 49:
							case 50:
							case 51:
							case 52:
							case 53:
							case 54:
							case 55:
							case 56:
							case 57:
							case 60:
							case 61:
							case 62:
								if (PABCSystem.Length(zn) >= 0 &&
									PABCSystem.Length(zn) <= PABCSystem.Length(z_zn)-1)
									zn=zn + ch;
								GraphABC.TextOut(560, 395, zn);
								ch = PABCSystem.Chr(249);
								break;
						} //switch ord ch
						PABCSystem.Sleep(PABCSystem.Random(10));
					} //while ord ch
					if (zn != "-1234567890000000")
						k=(otvet(z_zn,zn,prim));
					otm[schet] = otm[schet] + k / 20d * ball;
					PABCSystem.Str(PABCSystem.Round(otm[schet] * 10) / 10d, ref otmetka);
					GraphABC.FillCircle(745, 55, 30);
					GraphABC.Font().Color=System.Drawing.Color.Red;
					GraphABC.Font().Size=20;
					GraphABC.TextOut(725, 37, otmetka);
					ii = ii + 1;
					GraphABC.FillRoundRect(20, 150, 780, 580, 10, 10);
					ch = PABCSystem.Chr(249);
				}//while ii
				rez(schet2);
				GraphABC.SetBrushStyle(BrushStyleType.bsSolid);
				men = 1;
				
				t1 = menu_per(4);
				
				while (PABCSystem.Ord(ch) != 13)
				{
					PABCSystem.Sleep(100);
					if (key_old == 40 || key_old == 38)
						t1 = menu_per(4);
					key_old = 20;
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 255 + ysrwindow && my < 290 + ysrwindow) && men != 1)
					{
						men = 1; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 305 + ysrwindow && my < 340 + ysrwindow) && men != 2)
					{
						men = 2; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 355 + ysrwindow && my < 390 + ysrwindow) && men != 3)
					{
						men = 3; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 405 + ysrwindow && my < 440 + ysrwindow) && men != 4)
					{
						men = 4; mmd = 5;
						t1 = menu_per(4);
					}
				} //while ord
				
				switch (t1)
				{
					case 1: continue;
					// For this topic schet is 91, so saving writes slot 90 of schet_rez and
					// otm_rezS.
					case 2:
						schet_rez[schet-1]="";
						int otv16 = PABCSystem.Trunc(PABCSystem.Round(otm[schet]*10));
						for (int x = 1; x <= otv16; x++)
							schet_rez[schet-1] = schet_rez[schet-1] + (char)(PABCSystem.Random(65,200));
						PABCSystem.Str((schet_rez[schet-1].Length) / 10d, ref otm_rezS[schet-1]);
						rez_save();
						continue;
					case 3:
						schet_rez[schet-1]="";
						int otv17 = PABCSystem.Trunc(PABCSystem.Round(otm[schet]*10));
						for (int x = 1; x <= otv17; x++)
							schet_rez[schet-1] = schet_rez[schet-1] + (char)(PABCSystem.Random(65,200));
						PABCSystem.Str((schet_rez[schet-1].Length) / 10d, ref otm_rezS[schet-1]);
						rez_save();
						goto konec;
					case 4: goto konec;
				}
				
				// This label is reached from main menu item 10, or by running on from the previous
				// topic when its switch matched no case.
				sedmass:
				schet = 92;otm[schet] = 0;schet2 = 10;
				tema[schet2-1] = PABCSystem.ClipShortString("Сравнение  единиц  измерения массы",80);
				ch = PABCSystem.Chr(249);
				oknogl();
				nul ();
				flag=0;j = 1;
				ii = 1;
				// The unit topics ask 50 questions instead of 20.
				while (ii <= 50)
				{
					do
					{
						// Random(1,16) includes both ends, so all 16 question kinds can occur.
						f = PABCSystem.Random(1, 16);
						switch (f)
						{
							case 1:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								// b lies between a*1000+1 and a*1000+999, so a tonnes is always
								// less than b kilograms. For example, 3 т < 3412 кг.
								b = a * 1000 + PABCSystem.Random(999) + 1;
								PABCSystem.Str(b,ref sb);
								prim=sa+" т  ?  "+sb+" кг";
								z_zn="<"; break;
							case 2:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 1000 + PABCSystem.Random(999) + 1;
								PABCSystem.Str(b,ref sb);
								// The numbers are the same as in case 1 with the units swapped. a
								// kilograms is far below b tonnes, so the answer is still '<', for
								// example 3 кг < 3412 т.
								prim=sa+" кг  ?  "+sb+" т";
								z_zn="<"; break;
							case 3:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 1000 + PABCSystem.Random(999) + 1;
								PABCSystem.Str(b,ref sb);
								// Swapping the sides of case 1 flips the sign, for example 3412 кг
								// > 3 т.
								prim=sb+" кг  ?  "+sa+" т";
								z_zn=">"; break;
							case 4:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 1000;
								PABCSystem.Str(b,ref sb);
								// b is exactly a*1000, so both sides are equal, for example 5000
								// кг = 5 т.
								prim=sb+" кг  ?  "+sa+" т";
								z_zn="="; break;
							case 5:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 1000;
								PABCSystem.Str(b,ref sb);
								// The same numbers with the units swapped give, for example, 5000
								// т > 5 кг.
								prim=sb+" т  ?  "+sa+" кг";
								z_zn=">"; break;
							case 6:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								// b lies between (a-1)*1000+1 and a*1000-1, so a tonnes is always
								// greater. For example, 3 т > 2999 кг.
								b = (a - 1) * 1000 + PABCSystem.Random(999) + 1;
								PABCSystem.Str(b,ref sb);
								prim=sa+" т  ?  "+sb+" кг";
								z_zn=">"; break;
							case 7:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = (a - 1) * 1000 + PABCSystem.Random(999) + 1;
								PABCSystem.Str(b,ref sb);
								// With the units swapped from case 6, a kilograms is always below
								// b tonnes, since b is at least 1. For example, 3 кг < 2999 т.
								prim = sa + " кг  ?  " + sb + " т";
								z_zn="<"; break;
							case 8:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								// One tonne is 10 ц, so the sign is found by comparing a*10 with
								// b.
								b = PABCSystem.Random(99) + 1;
								PABCSystem.Str(b,ref sb);
								prim = sa + " т  ?  " + sb + " ц";
								// For example, 4 т ? 37 ц gives 40 > 37, so the answer is '>'.
								if (a * 10 == b)
									z_zn="=";
								else
									if (a * 10 < b) z_zn="<"; else z_zn=">";
								break;
							case 9:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 10;
								PABCSystem.Str(b,ref sb);
								prim = sa + " т  ?  " + sb + " ц";
								// b = 10a makes the sides equal, for example 6 т = 60 ц.
								z_zn="=";
								break;
							case 10:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 10;
								PABCSystem.Str(b,ref sb);
								// a ц against 10a т puts the larger amount on the tonnes side, for
								// example 2 ц < 20 т.
								prim = sa + " ц  ?  " + sb + " т";
								z_zn="<";
								break;
							case 11:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 10;
								PABCSystem.Str(b,ref sb);
								// a ц is 100a кг, ten times b = 10a, so the answer is '>', for
								// example 3 ц > 30 кг.
								prim = sa + " ц  ?  " + sb + " кг";
								z_zn=">";
								break;
							case 12:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = PABCSystem.Random(9999) + 1;
								PABCSystem.Str(b,ref sb);
								prim = sa + " кг  ?  " + sb + " г";
								// b ranges over 1..9999 grams, so all three signs can occur. For
								// example, 2 кг ? 2500 г gives 2000 < 2500.
								if (a * 1000 == b)
									z_zn="=";
								else
									if (a * 1000 < b) z_zn="<"; else z_zn=">";
								break;
							case 13:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 1000;
								PABCSystem.Str(b,ref sb);
								prim = sa + " кг  ?  " + sb + " г";
								z_zn="=";
								break;
							case 14:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 1000;
								PABCSystem.Str(b,ref sb);
								// a grams against a*1000 kilograms is always '<', for example 7 г
								// < 7000 кг.
								prim = sa + " г  ?  " + sb + " кг";
								z_zn="<";
								break;
							case 15:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = PABCSystem.Random(999) + 1;
								PABCSystem.Str(b,ref sb);
								// One ц is 100 кг, so the sign is found by comparing a*100 with b.
								prim = sa + " ц  ?  " + sb + " кг";
								// For example, 4 ц ? 350 кг gives 400 > 350, so the answer is '>'.
								if (a * 100 == b)
									z_zn="=";
								else
									if (a * 100 < b) z_zn="<"; else z_zn=">";
								break;
							case 16:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 100;
								PABCSystem.Str(b,ref sb);
								prim = sa + " ц  ?  " + sb + " кг";
								z_zn="=";
								break;
						} //case
						// The scan compares only the question text. The same numbers in the same
						// units are a repeat, while the same numbers in other units are not.
						for (i1 = 1; i1 <= j; i1++)
							if ((prim == prim1[i1-1])) flag = 1;
					}
					while (!(flag == 0));
					prim1[j-1] = PABCSystem.ClipShortString(prim,80);j = j + 1;
					GraphABC.Font().Size=20;
					GraphABC.Font().Color=System.Drawing.Color.Red;
					PABCSystem.Str(ii, ref cc);
					GraphABC.SetPenColor(System.Drawing.Color.Green);
					GraphABC.SetPenWidth(3);
					
					GraphABC.DrawCircle(55, 55, 30);
					GraphABC.FillCircle(55, 55, 30);
					GraphABC.TextOut(38, 37, cc);
					GraphABC.DrawCircle(745, 55, 30);
					// The total shown here is 50, matching this topic's question count.
					GraphABC.DrawCircle(250, 55, 30);GraphABC.FillCircle(250, 55, 30);GraphABC.TextOut(235, 37, "50");
					GraphABC.Font().Size=11;
					GraphABC.TextOut(93, 45, "<- Вопрос из ->");GraphABC.TextOut(555, 45, "Текущая отметка ->");
					GraphABC.Font().Size=14;
					GraphABC.TextOut(380, 25, "ТЕМА:");
					GraphABC.Font().Color=System.Drawing.Color.Black;
					GraphABC.Font().Size=11;
					GraphABC.TextOut(330, 50, PABCSystem.Copy(tema[schet2-1], 1, 19) + " ");
					GraphABC.TextOut(330, 70, PABCSystem.Copy(tema[schet2-1], 20, 20));
					GraphABC.SetPenColor(System.Drawing.Color.Blue);
					GraphABC.SetPenWidth(3);
					GraphABC.DrawRectangle(320, 48,520, 95);
					GraphABC.Font().Size=45;
					GraphABC.Font().Color=System.Drawing.Color.Blue;
					GraphABC.FillRoundRect(20,  100, 780, 390, 10, 10);
					GraphABC.SetPenColor(System.Drawing.Color.Red);
					GraphABC.SetPenWidth(3);
					GraphABC.DrawRectangle(20, 110,780, 390);
					// Unit questions are drawn from x=180, and the Backspace and sign redraws in
					// this topic use the same x.
					GraphABC.TextOut(180, 180, prim);
					zn="";
					ch = PABCSystem.Chr(248);
					GraphABC.SetFontStyle(FontStyleType.fsBoldItalic);
					GraphABC.Font().Color=System.Drawing.Color.DarkGreen;
					GraphABC.Font().Size=40;
					GraphABC.TextOut(20, 395, "Поставьте знак >,< или =");
					GraphABC.SetFontStyle(FontStyleType.fsBold);
					GraphABC.SetBrushColor(System.Drawing.Color.LightBlue);
					GraphABC.SetBrushStyle(BrushStyleType.bsHatch);
					GraphABC.SetPenWidth(3);
					znak_rav = PABCSystem.Pos("?",prim,1);
					while (!(PABCSystem.Ord(ch) == 13) || (PABCSystem.Length(zn) == 0))
					{
						// This topic draws typed signs in Blue rather than DarkBlue.
						GraphABC.Font().Color=System.Drawing.Color.Blue;
						GraphABC.Font().Size=45;
						switch (PABCSystem.Ord(ch))
						{
							case 8:
								if (PABCSystem.Length(zn) > 0) GraphABC.Font().Size=45;
								GraphABC.Font().Color=System.Drawing.Color.Blue;
								// znak_rav is not re-found here; it still points at the sign
								// position located after the last accepted sign.
								PABCSystem.StringDefaultPropertySet(ref prim, znak_rav-1, '?');
								GraphABC.TextOut(180, 180, prim+"   ");
								zn="";
								ch = PABCSystem.Chr(249);
								break;
							case 27:
								ii = 100;
								zn = "-1234567890000000";
								ch = PABCSystem.Chr(13);k = 0;
								break;
							case 60:
							case 61:
							case 62:
								if (PABCSystem.Length(zn) >= 0 &&
									PABCSystem.Length(zn) <= PABCSystem.Length(z_zn)-1)
								{
									zn = ch.ToString();
									PABCSystem.StringDefaultPropertySet(ref prim,znak_rav-1,ch);
									GraphABC.TextOut(180, 180, prim+" ");
									znak_rav = PABCSystem.Pos(zn, prim, 1);
									ch = PABCSystem.Chr(249);
								}
								// ch returns to idle whether or not the sign was accepted, so a
								// refused sign key is dropped rather than left in ch.
								ch = PABCSystem.Chr(249);
								break;
						} //switch ord ch
						PABCSystem.Sleep(PABCSystem.Random(10));
					} //while ord ch
					if (zn != "-1234567890000000")
						k=(otvet(z_zn,zn,prim));
					// With 50 questions and k = 1, each question adds ball/50, which is 0.2 when
					// ball = 10.
					otm[schet] = otm[schet] + k / 50d * ball;
					PABCSystem.Str(PABCSystem.Round(otm[schet] * 10) / 10d, ref otmetka);
					GraphABC.FillCircle(745, 55, 30);
					GraphABC.Font().Color=System.Drawing.Color.Red;
					GraphABC.Font().Size=20;
					GraphABC.TextOut(725, 37, otmetka);
					ii = ii + 1;
					GraphABC.FillRoundRect(20, 150, 780, 580, 10, 10);
					ch = PABCSystem.Chr(249);
				}//while ii
				rez(schet2);
				GraphABC.SetBrushStyle(BrushStyleType.bsSolid);
				men = 1;
				
				t1 = menu_per(4);
				
				while (PABCSystem.Ord(ch) != 13)
				{
					PABCSystem.Sleep(100);
					if (key_old == 40 || key_old == 38)
						t1 = menu_per(4);
					key_old = 20;
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 255 + ysrwindow && my < 290 + ysrwindow) && men != 1)
					{
						men = 1; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 305 + ysrwindow && my < 340 + ysrwindow) && men != 2)
					{
						men = 2; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 355 + ysrwindow && my < 390 + ysrwindow) && men != 3)
					{
						men = 3; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 405 + ysrwindow && my < 440 + ysrwindow) && men != 4)
					{
						men = 4; mmd = 5;
						t1 = menu_per(4);
					}
				} //while ord
				
				switch (t1)
				{
					case 1: continue;
					// For this topic schet is 92, so saving writes slot 91 of schet_rez and
					// otm_rezS.
					case 2:
						schet_rez[schet-1]="";
						int otv18 = PABCSystem.Trunc(PABCSystem.Round(otm[schet]*10));
						for (int x = 1; x <= otv18; x++)
							schet_rez[schet-1] = schet_rez[schet-1] + (char)(PABCSystem.Random(65,200));
						PABCSystem.Str((schet_rez[schet-1].Length) / 10d, ref otm_rezS[schet-1]);
						rez_save();
						continue;
					case 3:
						schet_rez[schet-1]="";
						int otv19 = PABCSystem.Trunc(PABCSystem.Round(otm[schet]*10));
						for (int x = 1; x <= otv19; x++)
							schet_rez[schet-1] = schet_rez[schet-1] + (char)(PABCSystem.Random(65,200));
						PABCSystem.Str((schet_rez[schet-1].Length) / 10d, ref otm_rezS[schet-1]);
						rez_save();
						goto konec;
					case 4: goto konec;
				}
				
				// This label is reached from main menu item 11, or by running on from the previous
				// topic when its switch matched no case.
				szdl:
				schet = 93;otm[schet] = 0;schet2 = 11;
				tema[schet2-1] = PABCSystem.ClipShortString("Сравнение  единиц  измерения длины",80);
				ch = PABCSystem.Chr(249);
				oknogl();
				nul ();
				flag=0;j = 1;
				ii = 1;
				while (ii <= 50)
				{
					do
					{
						// Random(19)+1 gives the kinds 1..19.
						f = PABCSystem.Random(19) + 1;
						switch (f)
						{
							case 1:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 1000 + PABCSystem.Random(999) + 1;
								PABCSystem.Str(b,ref sb);
								// Cases 1..7 and 12..14 use the same number rules as the mass
								// topic, with км and м in place of т and кг, so the same signs
								// hold.
								prim=sa+" км  ?  "+sb+" м";
								z_zn="<"; break;
							case 2:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 1000 + PABCSystem.Random(999) + 1;
								PABCSystem.Str(b,ref sb);
								prim=sa+" м  ?  "+sb+" км";
								z_zn="<"; break;
							case 3:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 1000 + PABCSystem.Random(999) + 1;
								PABCSystem.Str(b,ref sb);
								prim=sb+" м  ?  "+sa+" км";
								z_zn=">"; break;
							case 4:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 1000;
								PABCSystem.Str(b,ref sb);
								prim=sb+" м  ?  "+sa+" км";
								z_zn="="; break;
							case 5:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 1000;
								PABCSystem.Str(b,ref sb);
								prim=sb+" км  ?  "+sa+" м";
								z_zn=">"; break;
							case 6:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = (a - 1) * 1000 + PABCSystem.Random(999) + 1;
								PABCSystem.Str(b,ref sb);
								prim=sa+" км  ?  "+sb+" м";
								z_zn=">"; break;
							case 7:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = (a - 1) * 1000 + PABCSystem.Random(999) + 1;
								PABCSystem.Str(b,ref sb);
								prim = sa + " м  ?  " + sb + " км";
								z_zn="<"; break;
							case 8:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = PABCSystem.Random(99) + 1;
								PABCSystem.Str(b,ref sb);
								prim = sa + " м  ?  " + sb + " дм";
								// One metre is 10 дм. For example, 5 м ? 48 дм gives 50 > 48.
								if (a * 10 == b)
									z_zn="=";
								else
									if (a * 10 < b) z_zn="<"; else z_zn=">";
								break;
							case 9:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 10;
								PABCSystem.Str(b,ref sb);
								prim = sa + " м  ?  " + sb + " дм";
								z_zn="=";
								break;
							case 10:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 10;
								PABCSystem.Str(b,ref sb);
								// a см is less than 10a дм, for example 4 см < 40 дм.
								prim = sa + " см  ?  " + sb + " дм";
								z_zn="<";
								break;
							case 11:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 10;
								PABCSystem.Str(b,ref sb);
								// a м is 100a см, which is above 10a см, for example 2 м > 20 см.
								prim = sa + " м  ?  " + sb + " см";
								z_zn=">";
								break;
							case 12:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = PABCSystem.Random(9999) + 1;
								PABCSystem.Str(b,ref sb);
								prim = sa + " км  ?  " + sb + " м";
								if (a * 1000 == b)
									z_zn="=";
								else
									if (a * 1000 < b) z_zn="<"; else z_zn=">";
								break;
							case 13:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 1000;
								PABCSystem.Str(b,ref sb);
								prim = sa + " км  ?  " + sb + " м";
								z_zn="=";
								break;
							case 14:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 1000;
								PABCSystem.Str(b,ref sb);
								prim = sa + " м  ?  " + sb + " км";
								z_zn="<";
								break;
							case 15:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = PABCSystem.Random(999) + 1;
								PABCSystem.Str(b,ref sb);
								prim = sa + " м  ?  " + sb + " см";
								// One metre is 100 см. For example, 3 м ? 300 см gives '='.
								if (a * 100 == b)
									z_zn="=";
								else
									if (a * 100 < b) z_zn="<"; else z_zn=">";
								break;
							case 16:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 100;
								PABCSystem.Str(b,ref sb);
								prim = sa + " м  ?  " + sb + " см";
								z_zn="=";
								break;
							case 17: flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = PABCSystem.Random(99) + 1;
								PABCSystem.Str(b,ref sb);
								prim = sa + " дм  ?  " + sb + " см"; 
								// One decimetre is 10 см. For example, 2 дм ? 25 см gives 20 < 25.
								if (a * 10 == b)
									z_zn="=";
								else
									if (a * 10 < b) z_zn="<"; else z_zn=">";
								break;
							case 18: flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = PABCSystem.Random(99) + 1;
								PABCSystem.Str(b,ref sb);
								prim = sa + " cм  ?  " + sb + " мм";
								// One centimetre is 10 мм. For example, 6 ? 61 gives 60 < 61.
								if (a * 10 == b)
									z_zn="=";
								else
									if (a * 10 < b) z_zn="<"; else z_zn=">";
								break;
							case 19: flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = PABCSystem.Random(999) + 1;
								PABCSystem.Str(b,ref sb);
								prim = sa + " дм  ?  " + sb + " мм";
								// One decimetre is 100 мм. For example, 3 дм ? 250 мм gives 300 >
								// 250.
								if (a * 100 == b)
									z_zn="=";
								else
									if (a * 100 < b) z_zn="<"; else z_zn=">";
								break;
						} //case
						for (i1 = 1; i1 <= j; i1++)
							if ((prim == prim1[i1-1])) flag = 1;
					}
					while (!(flag == 0));
					prim1[j-1] = PABCSystem.ClipShortString(prim,80);j = j + 1;
					GraphABC.Font().Size=20;
					GraphABC.Font().Color=System.Drawing.Color.Red;
					PABCSystem.Str(ii, ref cc);
					GraphABC.SetPenColor(System.Drawing.Color.Green);
					GraphABC.SetPenWidth(3);
					
					GraphABC.DrawCircle(55, 55, 30);
					GraphABC.FillCircle(55, 55, 30);
					GraphABC.TextOut(38, 37, cc);
					GraphABC.DrawCircle(745, 55, 30);
					// The total shown here is 50, as in the mass topic.
					GraphABC.DrawCircle(250, 55, 30);GraphABC.FillCircle(250, 55, 30);GraphABC.TextOut(235, 37, "50");
					GraphABC.Font().Size=11;
					GraphABC.TextOut(93, 45, "<- Вопрос из ->");GraphABC.TextOut(555, 45, "Текущая отметка ->");
					GraphABC.Font().Size=14;
					GraphABC.TextOut(380, 25, "ТЕМА:");
					GraphABC.Font().Color=System.Drawing.Color.Black;
					GraphABC.Font().Size=11;
					GraphABC.TextOut(330, 50, PABCSystem.Copy(tema[schet2-1], 1, 19) + " ");
					GraphABC.TextOut(330, 70, PABCSystem.Copy(tema[schet2-1], 20, 20));
					GraphABC.SetPenColor(System.Drawing.Color.Blue);
					GraphABC.SetPenWidth(3);
					GraphABC.DrawRectangle(320, 48,520, 95);
					GraphABC.Font().Size=45;
					GraphABC.Font().Color=System.Drawing.Color.Blue;
					GraphABC.FillRoundRect(20,  100, 780, 390, 10, 10);
					GraphABC.SetPenColor(System.Drawing.Color.Red);
					GraphABC.SetPenWidth(3);
					GraphABC.DrawRectangle(20, 110,780, 390);
					GraphABC.TextOut(180, 180, prim);
					zn="";
					ch = PABCSystem.Chr(248);
					GraphABC.SetFontStyle(FontStyleType.fsBoldItalic);
					GraphABC.Font().Color=System.Drawing.Color.DarkGreen;
					GraphABC.Font().Size=40;
					GraphABC.TextOut(20, 395, "Поставьте знак >,< или =");
					GraphABC.SetFontStyle(FontStyleType.fsBold);
					GraphABC.SetBrushColor(System.Drawing.Color.LightBlue);
					GraphABC.SetBrushStyle(BrushStyleType.bsHatch);
					GraphABC.SetPenWidth(3);
					znak_rav = PABCSystem.Pos("?",prim,1);
					while (!(PABCSystem.Ord(ch) == 13) || (PABCSystem.Length(zn) == 0))
					{
						GraphABC.Font().Color=System.Drawing.Color.Blue;
						GraphABC.Font().Size=45;
						switch (PABCSystem.Ord(ch))
						{
							case 8:
								if (PABCSystem.Length(zn) > 0) GraphABC.Font().Size=45;
								GraphABC.Font().Color=System.Drawing.Color.Blue;
								PABCSystem.StringDefaultPropertySet(ref prim, znak_rav-1, '?');
								GraphABC.TextOut(180, 180, prim+"   ");
								zn="";
								ch = PABCSystem.Chr(249);
								break;
							case 27:
								ii = 100;
								zn = "-1234567890000000";
								ch = PABCSystem.Chr(13);k = 0;
								break;
							case 60:
							case 61:
							case 62:
								if (PABCSystem.Length(zn) >= 0 &&
									PABCSystem.Length(zn) <= PABCSystem.Length(z_zn)-1)
								{
									zn = ch.ToString();
									PABCSystem.StringDefaultPropertySet(ref prim,znak_rav-1,ch);
									GraphABC.TextOut(180, 180, prim+" ");
									znak_rav = PABCSystem.Pos(zn, prim, 1);
									ch = PABCSystem.Chr(249);
								}
								ch = PABCSystem.Chr(249);
								break;
						} //switch ord ch
						PABCSystem.Sleep(PABCSystem.Random(10));
					} //while ord ch
					if (zn != "-1234567890000000")
						k=(otvet(z_zn,zn,prim));
					otm[schet] = otm[schet] + k / 50d * ball;
					PABCSystem.Str(PABCSystem.Round(otm[schet] * 10) / 10d, ref otmetka);
					GraphABC.FillCircle(745, 55, 30);
					GraphABC.Font().Color=System.Drawing.Color.Red;
					GraphABC.Font().Size=20;
					GraphABC.TextOut(725, 37, otmetka);
					ii = ii + 1;
					GraphABC.FillRoundRect(20, 150, 780, 580, 10, 10);
					ch = PABCSystem.Chr(249);
				}//while ii
				rez(schet2);
				GraphABC.SetBrushStyle(BrushStyleType.bsSolid);
				men = 1;
				
				t1 = menu_per(4);
				
				while (PABCSystem.Ord(ch) != 13)
				{
					PABCSystem.Sleep(100);
					if (key_old == 40 || key_old == 38)
						t1 = menu_per(4);
					key_old = 20;
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 255 + ysrwindow && my < 290 + ysrwindow) && men != 1)
					{ 
						men = 1; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 305 + ysrwindow && my < 340 + ysrwindow) && men != 2)
					{
						men = 2; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 355 + ysrwindow && my < 390 + ysrwindow) && men != 3)
					{
						men = 3; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 405 + ysrwindow && my < 440 + ysrwindow) && men != 4)
					{
						men = 4; mmd = 5;
						t1 = menu_per(4);
					}
				} //while ord
				
				switch (t1)
				{
					case 1: continue;
					// For this topic schet is 93, so saving writes slot 92 of schet_rez and
					// otm_rezS.
					case 2:
						schet_rez[schet-1]="";
						int otv20 = PABCSystem.Trunc(PABCSystem.Round(otm[schet]*10));
						for (int x = 1; x <= otv20; x++)
							schet_rez[schet-1] = schet_rez[schet-1] + (char)(PABCSystem.Random(65,200));
						PABCSystem.Str((schet_rez[schet-1].Length) / 10d, ref otm_rezS[schet-1]);
						rez_save();
						continue;
					case 3:
						schet_rez[schet-1]="";
						int otv21 = PABCSystem.Trunc(PABCSystem.Round(otm[schet]*10));
						for (int x = 1; x <= otv21; x++)
							schet_rez[schet-1] = schet_rez[schet-1] + (char)(PABCSystem.Random(65,200));
						PABCSystem.Str((schet_rez[schet-1].Length) / 10d, ref otm_rezS[schet-1]);
						rez_save();
						goto konec;
					case 4: goto konec;
				}
				
				// This label is reached from main menu item 12, or by running on from the previous
				// topic when its switch matched no case.
				sedizmer:
				schet = 94;otm[schet] = 0;schet2 = 12;
				tema[schet2-1] = PABCSystem.ClipShortString("Сравнение  единиц  измерения длины и массы",80);
				ch = PABCSystem.Chr(249);
				oknogl();
				nul ();
				flag=0;j = 1;
				ii = 1;
				while (ii <= 50)
				{
					do
					{
						// Random(1,35) includes both ends: kinds 1..19 are length questions and
						// 20..35 are mass questions.
						f = PABCSystem.Random(1, 35);
						// Length questions come up 19 times in 35 and mass questions 16 times in
						// 35.
						switch (f)
						{
							case 1:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 1000 + PABCSystem.Random(999) + 1;
								PABCSystem.Str(b,ref sb);
								// Cases 1..19 repeat the length topic's cases one for one, and
								// 20..35 repeat the mass topic's sixteen cases in order, so each
								// sign rule is the same as there.
								prim=sa+" км  ?  "+sb+" м";
								z_zn="<"; break;
							case 2:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 1000 + PABCSystem.Random(999) + 1;
								PABCSystem.Str(b,ref sb);
								prim=sa+" м  ?  "+sb+" км";
								z_zn="<"; break;
							case 3:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 1000 + PABCSystem.Random(999) + 1;
								PABCSystem.Str(b,ref sb);
								prim=sb+" м  ?  "+sa+" км";
								z_zn=">"; break;
							case 4:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 1000;
								PABCSystem.Str(b,ref sb);
								prim=sb+" м  ?  "+sa+" км";
								z_zn="="; break;
							case 5:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 1000;
								PABCSystem.Str(b,ref sb);
								prim=sb+" км  ?  "+sa+" м";
								z_zn=">"; break;
							case 6:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = (a - 1) * 1000 + PABCSystem.Random(999) + 1;
								PABCSystem.Str(b,ref sb);
								prim=sa+" км  ?  "+sb+" м";
								z_zn=">"; break;
							case 7:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = (a - 1) * 1000 + PABCSystem.Random(999) + 1;
								PABCSystem.Str(b,ref sb);
								prim=sa+" м  ?  "+sb+" км";
								z_zn="<"; break;
							case 8:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = PABCSystem.Random(99) + 1;
								PABCSystem.Str(b,ref sb);
								prim=sa+" м  ?  "+sb+" дм";
								if (a * 10 == b)
									z_zn="="; else
									if (a * 10 < b) z_zn="<"; else z_zn=">";
								break;
							case 9:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 10;
								PABCSystem.Str(b,ref sb);
								prim=sa+" м  ?  "+sb+" дм";
								z_zn="=";
								break;
							case 10:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 10;
								PABCSystem.Str(b,ref sb);
								prim=sa+" см  ?  "+sb+" дм";
								z_zn="<";
								break;
							case 11:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 10;
								PABCSystem.Str(b,ref sb);
								prim=sa+" м  ?  "+sb+" см";
								z_zn=">";
								break;
							case 12:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = PABCSystem.Random(9999) + 1;
								PABCSystem.Str(b,ref sb);
								prim=sa+" км  ?  "+sb+" м";
								if (a * 1000 == b)
									z_zn="=";
								else
									if (a * 1000 < b) z_zn="<"; else z_zn=">";
								break;
							case 13:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 1000;
								PABCSystem.Str(b,ref sb);
								prim=sa+" км  ?  "+sb+" м";
								z_zn="=";
								break;
							case 14:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 1000;
								PABCSystem.Str(b,ref sb);
								prim=sa+" м  ?  "+sb+" км";
								z_zn="<";
								break;
							case 15:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = PABCSystem.Random(999) + 1;
								PABCSystem.Str(b,ref sb);
								prim=sa+" м  ?  "+sb+" см";
								if (a * 100 == b)
									z_zn="="; else
									if (a * 100 < b) z_zn="<"; else z_zn=">";
								break;
							case 16:
								flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 100;
								PABCSystem.Str(b,ref sb);
								prim=sa+" м  ?  "+sb+" см";
								z_zn="=";
								break;
							case 17: flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = PABCSystem.Random(99) + 1;
								PABCSystem.Str(b,ref sb);
								prim=sa+" дм  ?  "+sb+" см"; if (a * 10 == b)
									z_zn="="; else
									if (a * 10 < b) z_zn="<"; else z_zn=">";
								break;
							case 18: flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = PABCSystem.Random(99) + 1;
								PABCSystem.Str(b,ref sb);
								prim=sa+" cм  ?  "+sb+" мм"; if (a * 10 == b)
									z_zn="="; else
									if (a * 10 < b) z_zn="<"; else z_zn=">";
								break;
							case 19: flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = PABCSystem.Random(999) + 1;
								PABCSystem.Str(b,ref sb);
								prim=sa + " дм  ?  " + sb + " мм"; if (a * 100 == b)
									z_zn="=";
								else
									if (a * 100 < b) z_zn="<"; else z_zn=">";
								break;
							case 20: flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 1000 + PABCSystem.Random(999) + 1;
								PABCSystem.Str(b,ref sb);
								prim=sa + " т  ?  " + sb + " кг";
								z_zn="<"; break;
							case 21: flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 1000 + PABCSystem.Random(999) + 1;
								PABCSystem.Str(b,ref sb);
								prim=sa + " кг  ?  " + sb + " т"; z_zn="<";
								break;
							case 22: flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 1000 + PABCSystem.Random(999) + 1;
								PABCSystem.Str(b,ref sb);
								prim=sb+" кг  ?  "+sa+" т";
								z_zn=">"; break;
							case 23: flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 1000;
								PABCSystem.Str(b,ref sb);
								prim=sb+" кг  ?  "+sa+" т";
								z_zn="="; break;
							case 24: flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 1000;
								PABCSystem.Str(b,ref sb);
								prim=sb+" т  ?  "+sa+" кг";
								z_zn=">"; break;
							case 25: flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = (a - 1) * 1000 + PABCSystem.Random(999) + 1;
								PABCSystem.Str(b,ref sb);
								prim=sa+" т  ?  "+sb+" кг";
								z_zn=">"; break;
							case 26: flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = (a - 1) * 1000 + PABCSystem.Random(999) + 1;
								PABCSystem.Str(b,ref sb);
								prim=sa+" кг  ?  "+sb+" т";
								z_zn="<"; break;
							case 27: flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = PABCSystem.Random(99) + 1;
								PABCSystem.Str(b,ref sb);
								prim=sa+" т  ?  "+sb+" ц";
								if (a * 10 == b)
									z_zn="="; else
									if (a * 10 < b) z_zn="<"; else z_zn=">";
								break;
							case 28: flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 10;
								PABCSystem.Str(b,ref sb);
								prim=sa+" т  ?  "+sb+" ц"; z_zn="=";
								break;
							case 29: flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 10;
								PABCSystem.Str(b,ref sb);
								prim=sa+" ц  ?  "+sb+" т"; z_zn="<";
								break;
							case 30: flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 10;
								PABCSystem.Str(b,ref sb);
								prim=sa+" ц  ?  "+sb+" кг"; z_zn=">";
								break;
							case 31: flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = PABCSystem.Random(9999) + 1;
								PABCSystem.Str(b,ref sb);
								prim=sa+" кг  ?  "+sb+" г";
								if (a * 1000 == b)
									z_zn="="; else
									if (a * 1000 < b) z_zn="<"; else z_zn=">";
								break;
							case 32: flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 1000;
								PABCSystem.Str(b,ref sb);
								prim=sa+" кг  ?  "+sb+" г"; z_zn="=";
								break;
							case 33: flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 1000;
								PABCSystem.Str(b,ref sb);
								prim=sa+" г  ?  "+sb+" кг";
								z_zn="<";
								break;
							case 34: flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = PABCSystem.Random(999) + 1;
								PABCSystem.Str(b,ref sb);
								prim=sa+" ц  ?  "+sb+" кг";
								if (a * 100 == b)
									z_zn="="; else
									if (a * 100 < b) z_zn="<"; else z_zn=">";
								break;
							case 35: flag = 0;
								a = PABCSystem.Random(9) + 1;
								PABCSystem.Str(a,ref sa);
								b = a * 100;
								PABCSystem.Str(b,ref sb);
								prim=sa+" ц  ?  "+sb+" кг";
								z_zn="=";
								break;
						} //case
						// As in the other unit topics, only identical question text counts as a
						// repeat.
						for (i1 = 1; i1 <= j; i1++) if ((prim == prim1[i1-1])) flag = 1;
					}
					while (!(flag == 0));
					prim1[j-1] = PABCSystem.ClipShortString(prim,80);j = j + 1;
					GraphABC.Font().Size=20;
					GraphABC.Font().Color=System.Drawing.Color.Red;
					PABCSystem.Str(ii, ref cc);
					GraphABC.SetPenColor(System.Drawing.Color.Green);
					GraphABC.SetPenWidth(3);
					
					GraphABC.DrawCircle(55, 55, 30);
					GraphABC.FillCircle(55, 55, 30);
					GraphABC.TextOut(38, 37, cc);
					GraphABC.DrawCircle(745, 55, 30);
					// The total shown here is 50, matching this mixed topic's question count.
					GraphABC.DrawCircle(250, 55, 30);GraphABC.FillCircle(250, 55, 30);GraphABC.TextOut(235, 37, "50");
					GraphABC.Font().Size=11;
					GraphABC.TextOut(93, 45, "<- Вопрос из ->");GraphABC.TextOut(555, 45, "Текущая отметка ->");
					GraphABC.Font().Size=14;
					GraphABC.TextOut(380, 25, "ТЕМА:");
					GraphABC.Font().Color=System.Drawing.Color.Black;
					GraphABC.Font().Size=11;
					GraphABC.TextOut(330, 50, PABCSystem.Copy(tema[schet2-1], 1, 19) + " ");
					// This title is longer, so the second line copies 23 characters instead of 20.
					GraphABC.TextOut(330, 70, PABCSystem.Copy(tema[schet2-1], 20, 23));
					GraphABC.SetPenColor(System.Drawing.Color.Blue);
					GraphABC.SetPenWidth(3);
					GraphABC.DrawRectangle(320, 48,520, 95);
					GraphABC.Font().Size=45;
					GraphABC.Font().Color=System.Drawing.Color.Blue;
					GraphABC.FillRoundRect(20,  100, 780, 390, 10, 10);
					GraphABC.SetPenColor(System.Drawing.Color.Red);
					GraphABC.SetPenWidth(3);
					GraphABC.DrawRectangle(20, 110,780, 390);
					GraphABC.TextOut(180, 180, prim);
					zn="";
					ch = PABCSystem.Chr(248);
					GraphABC.SetFontStyle(FontStyleType.fsBoldItalic);
					GraphABC.Font().Color=System.Drawing.Color.DarkGreen;
					GraphABC.Font().Size=40;
					GraphABC.TextOut(20, 395, "Поставьте знак >,< или =");
					GraphABC.SetFontStyle(FontStyleType.fsBold);
					GraphABC.SetBrushColor(System.Drawing.Color.LightBlue);
					GraphABC.SetBrushStyle(BrushStyleType.bsHatch);
					GraphABC.SetPenWidth(3);
					znak_rav = PABCSystem.Pos("?",prim,1);
					while (!(PABCSystem.Ord(ch) == 13) || (PABCSystem.Length(zn) == 0))
					{
						GraphABC.Font().Color=System.Drawing.Color.Blue;
						GraphABC.Font().Size=45;
						switch (PABCSystem.Ord(ch))
						{
							case 8:
								if (PABCSystem.Length(zn) > 0) GraphABC.Font().Size=45;
								GraphABC.Font().Color=System.Drawing.Color.Blue;
								PABCSystem.StringDefaultPropertySet(ref prim, znak_rav-1, '?');
								GraphABC.TextOut(180, 180, prim+"   ");
								zn="";
								ch = PABCSystem.Chr(249);
								break;
							case 27:
								ii = 100;
								zn = "-1234567890000000";
								ch = PABCSystem.Chr(13);k = 0;
								break;
							case 60:
							case 61:
							case 62:
								if (PABCSystem.Length(zn) >= 0 &&
									PABCSystem.Length(zn) <= PABCSystem.Length(z_zn)-1)
								{
									zn = ch.ToString();
									PABCSystem.StringDefaultPropertySet(ref prim,znak_rav-1,ch);
									GraphABC.TextOut(180, 180, prim+" ");
									znak_rav = PABCSystem.Pos(zn, prim, 1);
									ch = PABCSystem.Chr(249);
								}
								ch = PABCSystem.Chr(249);
								break;
						} //switch ord ch
						PABCSystem.Sleep(PABCSystem.Random(10));
					} //while ord ch
					if (zn != "-1234567890000000")
						k=(otvet(z_zn,zn,prim));
					// With ball = 10, fifty right answers add up to exactly 10 here as well.
					otm[schet] = otm[schet] + k / 50d * ball;
					PABCSystem.Str(PABCSystem.Round(otm[schet] * 10) / 10d, ref otmetka);
					GraphABC.FillCircle(745, 55, 30);
					GraphABC.Font().Color=System.Drawing.Color.Red;
					GraphABC.Font().Size=20;
					GraphABC.TextOut(725, 37, otmetka);
					ii = ii + 1;
					GraphABC.FillRoundRect(20, 150, 780, 580, 10, 10);
					ch = PABCSystem.Chr(249);
				}//while ii
				rez(schet2);
				GraphABC.SetBrushStyle(BrushStyleType.bsSolid);
				men = 1;
				
				t1 = menu_per(4);
				
				while (PABCSystem.Ord(ch) != 13)
				{
					PABCSystem.Sleep(100);
					if (key_old == 40 || key_old == 38)
						t1 = menu_per(4);
					key_old = 20;
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 255 + ysrwindow && my < 290 + ysrwindow) && men != 1)
					{
						men = 1; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 305 + ysrwindow && my < 340 + ysrwindow) && men != 2)
					{
						men = 2; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 355 + ysrwindow && my < 390 + ysrwindow) && men != 3)
					{
						men = 3; mmd = 5;
						t1 = menu_per(4);
					}
					if ((mx > 280 + xsrwindow && mx < 550 + xsrwindow && my > 405 + ysrwindow && my < 440 + ysrwindow) && men != 4)
					{
						men = 4; mmd = 5;
						t1 = menu_per(4);
					}
				} //while ord
				
				switch (t1)
				{
					case 1: continue;
					// For this topic schet is 94, so saving writes slot 93 of schet_rez and
					// otm_rezS.
					case 2:
						schet_rez[schet-1]="";
						int otv22 = PABCSystem.Trunc(PABCSystem.Round(otm[schet]*10));
						for (int x = 1; x <= otv22; x++)
							schet_rez[schet-1] = schet_rez[schet-1] + (char)(PABCSystem.Random(65,200));
						PABCSystem.Str((schet_rez[schet-1].Length) / 10d, ref otm_rezS[schet-1]);
						rez_save();
						continue;
					case 3:
						schet_rez[schet-1]="";
						int otv23 = PABCSystem.Trunc(PABCSystem.Round(otm[schet]*10));
						for (int x = 1; x <= otv23; x++)
							schet_rez[schet-1] = schet_rez[schet-1] + (char)(PABCSystem.Random(65,200));
						PABCSystem.Str((schet_rez[schet-1].Length) / 10d, ref otm_rezS[schet-1]);
						rez_save();
						goto konec;
					// Any other value ends the program, as item 4 does.
					default: goto konec;
				}
			}
			
			// Shared exit for every topic and for the main menu's last item.
			konec:
			oknogl();
			// This point is reached by goto from every topic's after-topic menu and from main menu
			// item 13. The outer loop is not entered again.
			GraphABC.Font().Color=System.Drawing.Color.Red;
			GraphABC.Font().Style=FontStyleType.fsBold;
			GraphABC.Font().Size=70;
			// The end text is drawn at 70 points in bold red.
			GraphABC.TextOut(200, 220, "К О Н Е Ц");
			GraphABC.Font().Size=40;
			// Leaves the end text on screen for two seconds before exiting.
			PABCSystem.Sleep(2000);
			// Starts the executable named mat1-4-1.exe and then closes this window.
			PABCSystem.Exec("mat1-4-1.exe");
			// CloseWindow is the last call, so nothing in Run runs after it.
			GraphABC.CloseWindow();
		}
	}
}
