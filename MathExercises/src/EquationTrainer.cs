/*
 * A primary-school equation trainer built on the GraphABC window: it draws menus, checks typed
 * answers, shows result tables and stores per-line results in a text file. Before anything else,
 * the key in mat.key must match a value derived from the processor ID. Keyboard and mouse handlers
 * share state with drawing code only through static fields: arrow keys move MenuSelection within
 * 1..max, and Enter or a click in mouse mode 5 sets LastChar. The busy-wait loops in otvet and
 * ShowResults poll LastChar for that Enter.
 */
using System;
using PABCSystem;
using GraphABC;
using static PABCSystem.PABCSystem;
using static GraphABC.GraphABC;

using System.Management;
using Color = System.Drawing.Color;

namespace MathExercises
{
    [SessionMarker]
    public partial class EquationTrainer
    {
        /// <summary>
        /// MenuSelection is the highlighted row and max the row count of the last drawn menu;
        /// KeyDown wraps MenuSelection using max, so a menu must be drawn before arrow keys give
        /// sensible values.
        /// </summary>
        public static int chislo,FirstValue,SecondValue,ThirdValue,FourthValue,ZoneIndex,ball,schet,schet2,StoredCount, MenuChoice,KeyCode,ScanIndex,key_old,MenuSelection,max,Timer1,QuestionIndex,MouseMode,MouseX,MouseY,WindowOffsetX,WindowOffsetY;
        public static string FirstText, SecondText, ThirdText, FourthText, ResultText, Mark, CorrectAnswerText, AnswerInput, prim, QuestionNumberText;

        /// <summary>
        /// KeyFile is reused for mat.key and ReportFile for mat1.key; each is assigned, opened and
        /// closed inside one method.
        /// </summary>
        public static PABCSystem.Text KeyFile, ReportFile;
        /// <summary>
        /// Volatile because event handlers write it while otvet and ShowResults spin on it, so each
        /// loop pass must re-read the field.
        /// </summary>
        public static volatile char LastChar;
        public static GraphABC.Picture Pict3;
        public static byte flag;
        public static double sum,PercentScore;
        public static bool IsInitialized;
        
         /// <summary>
         /// A left click (mb 1) counts as Enter only while MouseMode is 5; every click then resets
         /// MouseMode to 0, so mode 5 must be set again before the next click can confirm.
         /// </summary>
         public static void MouseDown(int x1, int y1, int mb)
        {
            MoveTo(x1, y1);MouseX=x1;MouseY=y1;
            if ((mb==1)&(MouseMode==5)) LastChar=Chr(13);
            MouseMode=0;
        }

        
        public static void MouseMove(int x1, int y1, int mb)
        {
           
            MoveTo(x1, y1);MouseX=x1;MouseY=y1;
        }
        
        
        /// <summary>
        /// Reads the ProcessorID of the last processor WMI returns and hashes it as the sum of each
        /// character code squared times its 1-based position. For example, "AB" gives 65²·1 + 66²·2
        /// = 4225 + 8712 = 12937, returned as the string "12937".
        /// </summary>
        public static string ser_nomer()
{
	string ser_nomer=""; 
   ManagementObjectCollection mbsList = null;
   ManagementObjectSearcher mbs = new ManagementObjectSearcher("Select * From Win32_processor");
   mbsList = mbs.Get();
   string serial_number ="";
   string serial_number1 ="";long serial_number2=0;

    serial_number = "";
    foreach (ManagementObject mo in mbsList)
  {
    
    serial_number = mo["ProcessorID"].ToString();
  }
 
  long l;
  
       
  for(l=1; l<=Length(serial_number); l++)
  {
    serial_number2=serial_number2+Sqr(Ord(serial_number[(int)(l-1)]))*l;
    } 
  
    Str(serial_number2,ref serial_number1);
    ser_nomer=serial_number1; 
    return ser_nomer; 

}
        

/// <summary>
/// Turns each digit of ser_nomer's result into a term and sums the squares of the terms. For an
/// even digit d at position i the term is ((d+i)²)²·i², and for an odd digit it is (d+i)³+i². For
/// example, a leading '3' gives 4³+1 = 65, which adds 4225, and a leading '4' gives 5⁴ = 625, which
/// adds 390625.
/// </summary>
public static string purgen()
{
string purgen="";long i,b1=0,bys=0;int code=0;string z1="",w="";

w=ser_nomer();
b1=0;
   for(i=1; i<=Length(w); i++) {
   Val(w[(int)(i-1)].ToString(),ref b1,ref code);
   if (b1%2==0) b1=Sqr(Sqr(b1+i))*Sqr(i); else b1=Sqr(b1+i)*(b1+i)+Sqr(i);
   bys=bys+Sqr(b1);
   }
  Str(bys, ref z1);
      purgen=z1;
    return purgen;
    
}  



      /// <summary>
      /// Blanks the first 100 entries of prim1, each clipped to 80 characters.
      /// </summary>
      public static void ClearQuestionBank()
      {
       for(int ii=1; ii<=100; ii++) prim1.NullBasedArray[ii-1]=PABCSystem.PABCSystem.ClipShortString("",80);
      }
      
            /// <summary>
            /// Draws the fixed 800×600 frame that every screen redraws first: a hatched light-blue
            /// brush, then a red outer border and a green inner one.
            /// </summary>
            public static void DrawWindowFrame()
          {
	SetFontName("Times New Roman");SetWindowTitle("Уравнения. Авторы: Петров Иван Сергеевич, Петрова Анна Викторовна, 2024 год");
CenterWindow();
 SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
                SetBrushColor(Color.LightBlue);
            SetPenColor(Color.Red);SetPenWidth(10);
           Rectangle(1,1,799,599);
         SetPenColor(Color.Green);
           Rectangle(10,10,790,590);
   SetWindowIsFixedSize(true); 
                       
              }
            /// <summary>
            /// Key 38 (up) decrements and key 40 (down) increments; the two checks wrap the value,
            /// so with max 13 a down press on row 13 gives 14 and then 1.
            /// </summary>
            public static void  KeyDown(int Key1)
{
	
 switch (Key1)
  {
    case 38: MenuSelection-=1; break;
    case 40: MenuSelection+=1; break;
  }
   key_old=Key1;
    if (MenuSelection>max) MenuSelection=1;
        if (MenuSelection==0) MenuSelection=max;


}       
      
      
      
  /// <summary>
  /// Only records the character; consumers compare Ord(LastChar) with 13 and reset it to Chr(249)
  /// as a non-Enter marker.
  /// </summary>
  public static void  Keypress(char Key)
{
	LastChar=Key;

}      



      
      
      
   /// <summary>
   /// Keeps showing the registration screen until the first line of mat.key equals purgen(). Each
   /// pass reads a line from input and writes it to mat.key, and the loop then compares that typed
   /// line again.
   /// </summary>
   public static void zebra()
{
   
 string a1="",a2="";
    Assign(KeyFile, "mat.key");
    Reset(KeyFile);
    Readln(KeyFile, ref a1);
    Close(KeyFile);
     a2=purgen();
      while (a1!=a2) {
CenterWindow();DrawWindowFrame();
 Pict3=new GraphABC.Picture("3");Pict3.Draw(50,020,300,250);
 Font().Color=Color.Red;
Font().Style=GraphABC.FontStyleType.fsBold;
 Font().Size=30;
   TextOut(375,020,"Начальная");TextOut(395,060,"ШКОЛА");
   Font().Size=18;
   TextOut(60,280,"Введите серийный номер Программы!!!");
    TextOut(60,310,"Если у вас его нет, вышлите следующий код");
    Font().Size=25; Font().Color=Color.Blue;TextOut(260,340,ser_nomer());
    Font().Size=18;Font().Color=Color.Red;
    TextOut(60,370,"по адресу:  author@mail.example");
     Read(ref a1);Readln();
     Assign(KeyFile, "mat.key");
     Rewrite(KeyFile);Writeln(KeyFile, (object)a1);Close(KeyFile);ClearWindow(Color.Green);DrawWindowFrame();Font().Color=Color.Red;
Font().Style=GraphABC.FontStyleType.fsBold;
 Font().Size=30;
   TextOut(160,220,"ФАЙЛ СОЗДАН");
     Sleep(2000);LastChar=Chr(255);

  }
}




      
      
      

   /// <summary>
   /// Draws the first mm of the 13 labels as 30-pixel rows at y = i·40, so row 3 spans 120..150,
   /// and highlights MenuSelection. It reads no input: the caller redraws and reads the returned
   /// selection after KeyDown changes it.
   /// </summary>
   public static int menusl(int mm)
{
	MenuLabels labels=new MenuLabels();
	labels.NullBasedArray[0] = "Нахождение неизвестного слагаемого";
	
    labels.NullBasedArray[1] = "Нахождение уменьшаемого и вычитаемого";
	
    labels.NullBasedArray[2] = "Нахождение неизвестного множителя";
	
      labels.NullBasedArray[3] = "Нахождение делителя и делимого";
      labels.NullBasedArray[4] = "Решение всех простых уравнений";
	
    labels.NullBasedArray[5] = "Неизвестное слагаемое *";
	
    labels.NullBasedArray[6] = "Неизвестное уменьшаемое-вычитаемое *";
      labels.NullBasedArray[7] = "Неизвестный множитель *";
      labels.NullBasedArray[8] = "Неизвестный делитель и делимое *";
      labels.NullBasedArray[9] = "Комбинированные уравнения - 1*";
	
    labels.NullBasedArray[10] = "Комбинированные уравнения - 2*"; 
	
      labels.NullBasedArray[11] = "Комбинированные уравнения - 3*";
	
      labels.NullBasedArray[12] = "Выход";
	
      max=mm;  
	
 Font().Size=14;Font().Style=GraphABC.FontStyleType.fsBold;
	for(int i1=1; i1<=max; i1++)
	 {
		 if (MenuSelection==i1) {SetBrushColor(Color.Blue); 
		 	 Font().Color=Color.Yellow;
		 	 FillRoundRect(200,i1*40,640,30+i1*40,10,10);
		             TextOut(210,4+i1*40,labels.NullBasedArray[i1-1]);
                 	
		             
		 }else 
		 {SetBrushColor(Color.SpringGreen); 
		 	 Font().Color=Color.Red;
		 	 FillRoundRect(200,i1*40,640,30+i1*40,10,10);
		             TextOut(210,4+i1*40,labels.NullBasedArray[i1-1]);
                 	
		 }
		}
	
      
	 return MenuSelection; 
}
 
   /// <summary>
   /// Removes every space from both strings and compares them as text, so "1 2" matches "12" but
   /// "012" does not match "12". A match shows random praise, waits 1 s and returns 1. Otherwise it
   /// shows aa as the correct answer, blocks until Enter arrives and returns 0.
   /// </summary>
   public static int otvet(string aa, string bb,string cc)
{
	int a1=0,b1=0,bys=0,e=0;
	while (true)
	{
	   if ( Pos(" ",aa,1) == 0) break;
	    Delete(ref aa ,Pos(" ",aa,1) ,1 );
	    
	    }
	    while (true)
	{
	   if ( Pos(" ",bb,1) == 0) break;
	    Delete(ref bb ,Pos(" ", bb,1) ,1 );
	    
	    }
	Val(aa,ref a1,ref bys);Val(bb,ref b1,ref bys);
	if (aa==bb) 
	 {
	 	 e=1; Font().Color=Color.DarkBlue;FillRoundRect(20,500,780,580,10,10);Font().Size=40;
	 if (PABCSystem.PABCSystem.Random(2)==1) TextOut(190,460,"Правильно!"); else TextOut(190,460,"Молодец!!!");
	 Sleep(1000);
	 	 
	 	 }
                     else
                     {
                     	 e=0;FillRoundRect(20,500,780,580,10,10); Font().Size=32;Font().Color=Color.Red;
	 TextOut(020,450,"Правильный ответ:  "+aa); LastChar=PABCSystem.PABCSystem.Chr(249);
	 Font().Size=20;Font().Color=Color.DarkBlue;SetBrushColor(Color.Yellow);SetPenColor(Color.Blue);
	 SetPenWidth(3);Rectangle(85,517,720,560);
	 TextOut(95,520,"Для продолжения нажмите клавишу ENTER");SetBrushColor(Color.LightBlue);
	 // Spins until Keypress or MouseDown sets Enter; the Chr(249) set above keeps an earlier Enter
	 // from skipping this wait.
	 while (Ord(LastChar)!=13) { }
	 LastChar=PABCSystem.PABCSystem.Chr(249);
	 	 }
               return e;    	 
    
}




 
 
   /// <summary>
   /// Lists rezult rows, each with its number, topic from tema[i-1] and the score otm[70+i] shown
   /// to one decimal (3.47 becomes 3.5). sum adds the unrounded scores.
   /// </summary>
   public static void ShowResults(int rezult)
{
	sum=0;DrawWindowFrame();
while (true) { int n;
SetBrushStyle(GraphABC.BrushStyleType.bsSolid);  SetBrushColor(Color.Yellow ); Font().Color=Color.Black;Font().Size=11;Font().Style=GraphABC.FontStyleType.fsBold;
 TextOut(335,19," Таблица   результатов "); 	
    n=1;
 for(int i=1; i<=rezult; i++)
 {
// Every 13th row fills the page (y = 520), so after drawing it the method waits for Enter, redraws
// the frame and restarts at n = 1.
if (i%13!=0) 
{ Font().Size=14;
			 SetBrushColor(Color.Blue); 
		 	 Font().Color=Color.Yellow;
			 FillRoundRect(150,n*40,190,30+n*40,10,10); 
			 
			 Str(i,ref ResultText);
	TextOut(160,4+n*40,ResultText);FillRoundRect(200,n*40,650,30+n*40,10,10); 
                 	
		             TextOut(210,4+n*40,tema.NullBasedArray[i-1]);
		             Str(Round(otm.NullBasedArray[70+i]*10)/10.0,ref ResultText);
		             FillRoundRect(660,n*40,720,30+n*40,10,10);TextOut(670,4+n*40,ResultText);sum=sum+otm.NullBasedArray[70+i];
		             n++;
		             
		             } else
                 {	Font().Size=14;
		             SetBrushColor(Color.Blue); 
		 	 Font().Color=Color.Yellow;
		 	 FillRoundRect(150,n*40,190,30+n*40,10,10);	 Str(i,ref ResultText);
	TextOut(160,4+n*40,ResultText);FillRoundRect(200,n*40,650,30+n*40,10,10); 
                 	
		             TextOut(210,4+n*40,tema.NullBasedArray[i-1]);
		             Str(Round(otm.NullBasedArray[70+i]*10)/10.0,ref ResultText);
		             FillRoundRect(660,n*40,720,30+n*40,10,10);TextOut(670,4+n*40,ResultText);sum=sum+otm.NullBasedArray[70+i];
		             LastChar=PABCSystem.PABCSystem.Chr(249);		 Font().Size=13;Font().Style=GraphABC.FontStyleType.fsBold;
		             TextOut(220,555," Для продолжения нажмите клавишу ENTER ");
	          	 while (Ord(LastChar)!=13) { }
	 LastChar=PABCSystem.PABCSystem.Chr(249); n=1;DrawWindowFrame();SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
SetBrushColor(Color.DarkGreen ); Font().Color=Color.Yellow;Font().Size=12;Font().Style=GraphABC.FontStyleType.fsBold;
 TextOut(345,19," Таблица   результатов ");
		             
		             }
	
		 }
   // The outer loop always runs once; this break ends it after the single pass over all rows.
   break;
	

}
}


/// <summary>
/// Same drawing scheme as menusl for the 4 repeat/exit choices, with 35-pixel rows at y = 205 +
/// i·50 (row 1 spans 255..290).
/// </summary>
public static int menu_per(int mm)
{
	ChoiceLabels labels=new ChoiceLabels();
	labels.NullBasedArray[0] = "Повторить тест без сохранения результата";
	
    labels.NullBasedArray[1] = "Повторить тест с сохранением результата";
	
    labels.NullBasedArray[2] = "Выход c сохранением результата";
	
      labels.NullBasedArray[3] = "Выход без сохранения результата";
      
      max=mm;   SetBrushColor(Color.LightBlue);
	 Font().Size=15;Font().Style=GraphABC.FontStyleType.fsBold;
	for(int i1=1; i1<=max; i1++)
	 {
		 if (MenuSelection==i1) {SetBrushColor(Color.Yellow); 
		 	 Font().Color=Color.Red;
		 	 FillRoundRect(200,205+i1*50,600,240+i1*50,10,10);
		             TextOut(210,210+i1*50,labels.NullBasedArray[i1-1]);
                 	
		             
		 }else 
		 {SetBrushColor(Color.Blue); 
		 	 Font().Color=Color.Yellow;
		 	 FillRoundRect(200,205+i1*50,600,240+i1*50,10,10);
		             TextOut(210,210+i1*50,labels.NullBasedArray[i1-1]);
                 	
		 }
		}
      
	 return MenuSelection; 
}


   


 /// <summary>
 /// Reads exactly 300 lines of mat1.key into schet_rez. Any line over 100 characters is blanked,
 /// and the score is length/10, so a 37-character line scores 3.7 and a line scores at most 10.0.
 /// Each line also draws a one-pixel-step block as a progress bar, and the method returns the total
 /// score.
 /// </summary>
 public static double rez_load()
{
	double rez_load=0;
	Assign(ReportFile, "mat1.key");
    Reset(ReportFile);
  for(int ii=1; ii<=300; ii++) {
 	
     Readln(ReportFile, ref schet_rez.NullBasedArray[ii-1]);
     if (Length(schet_rez.NullBasedArray[ii-1])>100) schet_rez.NullBasedArray[ii-1]="";
     otm_rez.NullBasedArray[ii-1]=Length(schet_rez.NullBasedArray[ii-1])/10.0 ;
     Str(otm_rez.NullBasedArray[ii-1], ref otm_rezS.NullBasedArray[ii-1]);
     SetFontSize(20);
     
     TextOut(245+ii,150,"▉");
     rez_load=rez_load+otm_rez.NullBasedArray[ii-1];
     } Close(ReportFile);
     return rez_load;
     
}



  /// <summary>
  /// Writes the 300 schet_rez lines back in the same order rez_load reads them, drawing the same
  /// progress bar in red.
  /// </summary>
  public static void rez_save()
{
	Assign(ReportFile, "mat1.key");
    Rewrite(ReportFile);
    SetFontColor(Color.Red);
  for(int ii=1; ii<=300; ii++) {
 	
    Writeln(ReportFile, schet_rez.NullBasedArray[ii-1]);
     
      TextOut(245+ii,150,"▉");
      }
      Close(ReportFile);
}



  /// <summary>
  /// Shows otm_rezS entries 70..81 as 12 boxes beside the menu rows, then a black 13th box labelled
  /// as points.
  /// </summary>
  public static void znach()
{
	
	 Font().Size=15;Font().Style=GraphABC.FontStyleType.fsBold;
	int ii;
	for(ii=1; ii<=12; ii++)  {
		 SetBrushColor(Color.Blue);Font().Color=Color.Yellow;
		 FillRoundRect(100,ii*40,150,30+ii*40,10,10);	
		   TextOut(110,4+ii*40,otm_rezS.NullBasedArray[ii+70-1]);}
		ii=13;
		 SetBrushColor(Color.Black);Font().Color=Color.Yellow;
		 FillRoundRect(80,ii*40,165,30+ii*40,10,10);	
		   TextOut(90,4+ii*40,"Баллы");
		          	
		   
	
}



        
        
        


      }

}
