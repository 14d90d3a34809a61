/*
 * Forwards display requests (plain text, image handles, colors, APDU exchanges, coordinate
 * pointers, colored status lines and bold text) to subscribers through seven static events. Each
 * display method builds a displayEventArgs with the matching constructor and stores it in the
 * shared static myEvent. It then calls the matching activNEvent method, which raises that event
 * with myEvent as the argument. Calling an activNEvent method directly re-raises whatever myEvent
 * last held.
 */
using System;
using EF.SDK.EPassportSDK;

namespace EF.SDK.FormCALL.Passport
{
	public class displayEventArgs : System.EventArgs 
	{
		public displayEventArgs(string text, bool bold) 
		{
			texte=text;
			this.bold=bold;
		}

		/// <summary>
		/// The color arrives boxed as a ValueType and is unboxed here, so anything other than a
		/// boxed Color throws InvalidCastException; the text goes into mainInfo, not texte.
		/// </summary>
		public displayEventArgs(string text, System.ValueType txtColor) 
		{
			mainInfo=text;
			this.txtColor=(System.Drawing.Color)txtColor;

		}

		public unsafe displayEventArgs(Coord* minCoord) 
		{
			this.minCoord=minCoord;
		}

		/// <summary>
		/// Every byte is formatted as two uppercase hex digits. Lc bytes are read from DataIn and
		/// Le bytes from DataOut, so for example Lc=2 with bytes 0x0C,0x1F gives DataIn "0C1F". SW
		/// must point to at least two bytes: 0x90,0x00 gives "9000".
		/// </summary>
		public unsafe displayEventArgs(string apduInfo, 
			byte Cla, byte Ins, byte P1, byte P2, byte Lc, byte Le, 
			byte* DataIn, byte* DataOut, byte* SW)
		{

			this.apduInfo=apduInfo;
			this.Cla=Cla.ToString("X2");
			this.Ins=Ins.ToString("X2");
			this.P1=P1.ToString("X2");
			this.P2=P2.ToString("X2");
			this.Lc=Lc.ToString("X2");
			this.Le=Le.ToString("X2");
			this.DataIn="";
			this.DataOut="";
			this.SW=SW[0].ToString("X2")+SW[1].ToString("X2");
			// A null buffer only skips the append, which leaves the string empty.
			for (int i = 0; i<Lc;i++)
			{
				if (DataIn!=null) this.DataIn+=DataIn[i].ToString("X2");
			}
			for (int i = 0; i<Le;i++)
			{
				if (DataOut!=null) this.DataOut+=DataOut[i].ToString("X2");
			}
		}

		/// <summary>
		/// The same boxed-Color unboxing as the text-and-color constructor, with the same cast
		/// failure on other types.
		/// </summary>
		public displayEventArgs(System.ValueType usedColor)
		{
			this.usedColor=(System.Drawing.Color)usedColor;
		}

		public displayEventArgs(System.IntPtr ptrToDisplay)
		{
			hImage=ptrToDisplay;
		}

		public displayEventArgs(string info)
		{
			texte=info;
		}

		public displayEventArgs() {}

		public string texte;
		public IntPtr hImage;
		public System.Drawing.Bitmap bmpToDisp;
		public string apduInfo;
		public string Cla;
		public string Ins;
		public string P1;
		public string P2;
		public string Lc;
		public string Le;
		public string DataIn;
		public string DataOut;
		public string SW;
		/// <summary>
		/// Only the pointer is stored; handlers read the Coord data through memory the caller still
		/// owns.
		/// </summary>
		public unsafe Coord* minCoord;
		public System.Drawing.Color usedColor;
		public string mainInfo;
		public System.Drawing.Color txtColor;
		public bool bold;
	}

	class EmetEvent
	{
		/// <summary>
		/// Holds the last built arguments between a display method and its activNEvent call; every
		/// raise reads it.
		/// </summary>
		private static displayEventArgs myEvent;

		public delegate void myEventHandler(object sender,displayEventArgs e);

		/// <summary>
		/// events
		/// </summary>
		public static event myEventHandler activ;
		/// <summary>
		/// Copying the event to a local before the null check means a handler removed between the
		/// check and the call cannot leave a null delegate to invoke.
		/// </summary>
		protected static void raise_activ(object sender,displayEventArgs e) 
		{
			myEventHandler eh=activ;
			if(eh!=null)
			{
				eh(sender,e);
			}
		}
		
		public static event myEventHandler activ2;
		protected static void raise_activ2(object sender,displayEventArgs e) 
		{
			myEventHandler eh=activ2;
			if(eh!=null)
			{
				eh(sender,e);
			}
		}

		public static event myEventHandler activ3;
		protected static void raise_activ3(object sender,displayEventArgs e) 
		{
			myEventHandler eh=activ3;
			if(eh!=null)
			{
				eh(sender,e);
			}
		}

		public static event myEventHandler activ4;
		protected static void raise_activ4(object sender,displayEventArgs e) 
		{
			myEventHandler eh=activ4;
			if(eh!=null)
			{
				eh(sender,e);
			}
		}

		public static event myEventHandler activ5;
		protected static void raise_activ5(object sender,displayEventArgs e) 
		{
			myEventHandler eh=activ5;
			if(eh!=null)
			{
				eh(sender,e);
			}
		}

		public static event myEventHandler activ6;
		protected static void raise_activ6(object sender,displayEventArgs e) 
		{
			myEventHandler eh=activ6;
			if(eh!=null)
			{
				eh(sender,e);
			}
		}

		public static event myEventHandler activ7;
		protected static void raise_activ7(object sender,displayEventArgs e) 
		{
			myEventHandler eh=activ7;
			if(eh!=null)
			{
				eh(sender,e);
			}
		}

		public static void displayText(string txt)
		{
			// The arguments object is passed as the sender too, so handlers receive it as both
			// parameters.
			myEvent=new displayEventArgs(txt);
			activEvent(myEvent);
		}

		/// <summary>
		/// The boxed-color overload raises activ3, while the IntPtr overload raises activ2.
		/// </summary>
		public static void displayImage(System.ValueType usedColor)
		{
			myEvent = new displayEventArgs(usedColor);
			activ3Event(myEvent);
		}

		public static void displayImage(System.IntPtr ptrToDisplay)
		{
			myEvent=new displayEventArgs(ptrToDisplay);
			activ2Event(myEvent);
		}

		public static unsafe void displayAPDU(string apduInfo, 
			byte Cla, byte Ins, byte P1, byte P2, byte Lc, byte Le, 
			byte* DataIn, byte* DataOut, byte* SW)
		{
			myEvent=new displayEventArgs(apduInfo,Cla,Ins,P1,P2,Lc,Le,DataIn,DataOut,SW);
			activ4Event(myEvent);
		}

		public static unsafe void displayINCITS(Coord* minCoord)
		{
			myEvent=new displayEventArgs(minCoord);
			activ5Event(myEvent);
		}

		public static void displayMainInfo(string mainInfo, System.Drawing.Color txtColor) 
		{
			myEvent=new displayEventArgs(mainInfo,txtColor);
			activ6Event(myEvent);
		}

		public static void displayInAPDUBox(string text, bool bold) 
		{
			myEvent=new displayEventArgs(text,bold);
			activ7Event(myEvent);
		}

		/// <summary>
		/// The argument becomes only the sender; the event data is always the static myEvent.
		/// </summary>
		public static void activEvent(object sender)
		{
			raise_activ(sender,myEvent);
		}
		public static void activ2Event(object sender)
		{
			raise_activ2(sender,myEvent);
		}
		public static void activ3Event(object sender)
		{
			raise_activ3(sender,myEvent);
		}
		public static void activ4Event(object sender)
		{
			raise_activ4(sender,myEvent);
		}
		public static void activ5Event(object sender)
		{
			raise_activ5(sender,myEvent);
		}
		public static void activ6Event(object sender)
		{
			raise_activ6(sender,myEvent);
		}
		public static void activ7Event(object sender)
		{
			raise_activ7(sender,myEvent);
		}
	}
}
