/*
 * Holds one fixed-layout record of 174 typed values and converts it to and from a text wire format
 * through XFProtocol. The static fieldAttributes table gives each value a wire descriptor, and
 * both structToWire and wireToStruct walk the fields in exactly that table order, so the table,
 * the encoder and the decoder must stay in step. Property setters write the private fields and
 * raise the shared m_changed flag, which Changed exposes. Clone, wireToStruct and Equals all work
 * on the fields directly and leave that flag alone. Clone copies every field, and Equals compares
 * them one by one, stopping at the first difference.
 */
namespace LanlaRio
{
	using System;
	using Bribevik.xfnlnet;

	/// <summary>
	/// The runtime serialization attribute puts every instance field, m_changed included, into a
	/// serialized copy, while the static fieldAttributes table is shared data and is not carried
	/// per instance. The XFAttr size of 1200 given here is repeated as literal text in the header
	/// that structToWire writes, so the two values have to be changed together.
	/// </summary>
	[Serializable()]
	[XFAttr(size = 1200)]
	public class Itmmasa : IStructWire
	{
		#region Private Fields

		/// <summary>
		/// There is one descriptor per field, in wire order: index 0 serves Itemno and index 173
		/// serves Rd041a_009, which gives the 174 entries that the structToWire header declares.
		/// structToWire passes entry i with the i-th field, and wireToStruct passes entries 155,
		/// 168 and 171 to its DateTime reads, so inserting or removing an entry shifts every later
		/// index in both methods. DECIMAL entries with a second number back decimal fields, and
		/// those with one number back int fields. For example, entry 6 (DECIMAL 10, 4) serves the
		/// decimal Lstcst and entry 16 (DECIMAL 4) serves the int Qtybrk1.
		/// </summary>
		public static readonly XFAttr[] fieldAttributes = {
			new XFAttr( XFAttr.xftype.ALPHA, 15 ),
			new XFAttr( XFAttr.xftype.ALPHA, 2 ),
			new XFAttr( XFAttr.xftype.ALPHA, 8 ),
			new XFAttr( XFAttr.xftype.ALPHA, 30 ),
			new XFAttr( XFAttr.xftype.ALPHA, 30 ),
			new XFAttr( XFAttr.xftype.ALPHA, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 10, 4 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 10, 4 ),
			new XFAttr( XFAttr.xftype.ALPHA, 2 ),
			new XFAttr( XFAttr.xftype.ALPHA, 2 ),
			new XFAttr( XFAttr.xftype.ALPHA, 2 ),
			new XFAttr( XFAttr.xftype.ALPHA, 2 ),
			new XFAttr( XFAttr.xftype.ALPHA, 2 ),
			new XFAttr( XFAttr.xftype.ALPHA, 2 ),
			new XFAttr( XFAttr.xftype.ALPHA, 2 ),
			new XFAttr( XFAttr.xftype.ALPHA, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 4 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 4 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 4 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 8, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 8, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 8, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 8, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 8, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 8, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 8, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 8, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 8, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 8, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 8, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 8, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 8, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 8, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 8, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 8, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 8, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 8, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 8, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 8, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 8, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 8, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 8, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 8, 2 ),
			new XFAttr( XFAttr.xftype.ALPHA, 2 ),
			new XFAttr( XFAttr.xftype.ALPHA, 2 ),
			new XFAttr( XFAttr.xftype.ALPHA, 2 ),
			new XFAttr( XFAttr.xftype.ALPHA, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 9, 3 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 9, 3 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 9, 3 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 9, 3 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 9, 3 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 9, 3 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 9, 3 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 9, 3 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 9, 3 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 9, 3 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 9, 3 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 9, 3 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 5 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 5 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 5 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 5 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 6 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 6 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 6 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 6 ),
			new XFAttr( XFAttr.xftype.ALPHA, 10 ),
			new XFAttr( XFAttr.xftype.ALPHA, 10 ),
			new XFAttr( XFAttr.xftype.ALPHA, 10 ),
			new XFAttr( XFAttr.xftype.ALPHA, 10 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 5, 3 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 6, 3 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 6, 3 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 5, 3 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 2, 1 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 5, 3 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 5, 3 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 2, 1 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 3, 1 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 6, 2 ),
			new XFAttr( XFAttr.xftype.ALPHA, 2 ),
			new XFAttr( XFAttr.xftype.ALPHA, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 8, 4 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 9, 3 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 9, 3 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 9, 3 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 9, 3 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 9, 3 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 9, 3 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 8, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 9, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 8, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 9, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 1 ),
			new XFAttr( XFAttr.xftype.ALPHA, 1 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 1 ),
			new XFAttr( XFAttr.xftype.ALPHA, 1 ),
			new XFAttr( XFAttr.xftype.ALPHA, 4 ),
			new XFAttr( XFAttr.xftype.ALPHA, 3 ),
			new XFAttr( XFAttr.xftype.ALPHA, 1 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 8, 4 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 5 ),
			new XFAttr( XFAttr.xftype.ALPHA, 4 ),
			new XFAttr( XFAttr.xftype.ALPHA, 3 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 6 ),
			new XFAttr( XFAttr.xftype.ALPHA, 1 ),
			new XFAttr( XFAttr.xftype.ALPHA, 1 ),
			new XFAttr( XFAttr.xftype.ALPHA, 30 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 4, 2 ),
			new XFAttr( XFAttr.xftype.ALPHA, 1 ),
			new XFAttr( XFAttr.xftype.ALPHA, 1 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 3 ),
			new XFAttr( XFAttr.xftype.ALPHA, 1 ),
			new XFAttr( XFAttr.xftype.ALPHA, 1 ),
			new XFAttr( XFAttr.xftype.ALPHA, 1 ),
			new XFAttr( XFAttr.xftype.ALPHA, 1 ),
			new XFAttr( XFAttr.xftype.ALPHA, 1 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 1 ),
			new XFAttr( XFAttr.xftype.DATE, 6 ),
			new XFAttr( XFAttr.xftype.ALPHA, 4 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 2 ),
			new XFAttr( XFAttr.xftype.ALPHA, 2 ),
			new XFAttr( XFAttr.xftype.ALPHA, 8 ),
			new XFAttr( XFAttr.xftype.ALPHA, 2 ),
			new XFAttr( XFAttr.xftype.ALPHA, 4 ),
			new XFAttr( XFAttr.xftype.ALPHA, 2 ),
			new XFAttr( XFAttr.xftype.ALPHA, 5 ),
			new XFAttr( XFAttr.xftype.ALPHA, 2 ),
			new XFAttr( XFAttr.xftype.ALPHA, 1 ),
			new XFAttr( XFAttr.xftype.ALPHA, 7 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 3 ),
			new XFAttr( XFAttr.xftype.ALPHA, 1 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 3 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 4 ),
			new XFAttr( XFAttr.xftype.ALPHA, 6 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 7, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 7, 2 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 7, 2 ),
			new XFAttr( XFAttr.xftype.ALPHA, 16 ),
			new XFAttr( XFAttr.xftype.ALPHA, 2 ),
			new XFAttr( XFAttr.xftype.ALPHA, 8 ),
			new XFAttr( XFAttr.xftype.ALPHA, 15 ),
			new XFAttr( XFAttr.xftype.ALPHA, 1 ),
			new XFAttr( XFAttr.xftype.ALPHA, 2 ),
			new XFAttr( XFAttr.xftype.ALPHA, 6 ),
			new XFAttr( XFAttr.xftype.ALPHA, 6 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 10, 4 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 9, 3 ),
			new XFAttr( XFAttr.xftype.ALPHA, 10 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 10, 4 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 10, 4 ),
			new XFAttr( XFAttr.xftype.ALPHA, 6 ),
			new XFAttr( XFAttr.xftype.ALPHA, 12 ),
			new XFAttr( XFAttr.xftype.TIMESTAMP, XFAttr.xftype.DATETIME, XFAttr.xfformat.UTC, 7 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 6 ),
			new XFAttr( XFAttr.xftype.ALPHA, 12 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 7 ),
			new XFAttr( XFAttr.xftype.ALPHA, 20 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 9, 5 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 9, 5 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 3 ),
			new XFAttr( XFAttr.xftype.ALPHA, 1 ),
			new XFAttr( XFAttr.xftype.ALPHA, 2 ),
			new XFAttr( XFAttr.xftype.ALPHA, 2 ),
			new XFAttr( XFAttr.xftype.ALPHA, 1 ),
			new XFAttr( XFAttr.xftype.ALPHA, 12 ),
			new XFAttr( XFAttr.xftype.TIMESTAMP, XFAttr.xftype.DATETIME, XFAttr.xfformat.UTC, 7 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 9 ),
			new XFAttr( XFAttr.xftype.ALPHA, 12 ),
			new XFAttr( XFAttr.xftype.TIMESTAMP, XFAttr.xftype.DATETIME, XFAttr.xfformat.UTC, 7 ),
			new XFAttr( XFAttr.xftype.DECIMAL, 9 ),
			new XFAttr( XFAttr.xftype.ALPHA, 100 )
		};

		#region Field Declarations

			/// <summary>
			/// The fields are declared in the same order as fieldAttributes. Strings start as ""
			/// rather than null because Equals calls Equals on this object's own string values, and
			/// a null there would throw. Numeric fields start at zero and the DateTime fields start
			/// at DateTime.MinValue until a setter, Clone or wireToStruct fills them.
			/// </summary>
			private string f_Itemno = "";
			private string f_Prdcat = "";
			private string f_Prcode = "";
			private string f_Suplcd = "";
			private string f_Descr = "";
			private string f_Usrdef = "";
			/// <summary>
			/// Lstcst and Avgcst use descriptors 6 and 7 (DECIMAL 10, 4). The same descriptor shape
			/// appears again later for Im_eomavg, Im_buyprc and Im_rrp at 148, 151 and 152.
			/// </summary>
			private decimal f_Lstcst;
			private decimal f_Avgcst;
			/// <summary>
			/// Priccd1 to Priccd8 take descriptors 8 to 15, all ALPHA 2, so Priccdn sits at index 7
			/// + n. For example, Priccd8 is at 7 + 8 = 15, and the int Qtybrk1 follows directly at
			/// 16.
			/// </summary>
			private string f_Priccd1 = "";
			private string f_Priccd2 = "";
			private string f_Priccd3 = "";
			private string f_Priccd4 = "";
			private string f_Priccd5 = "";
			private string f_Priccd6 = "";
			private string f_Priccd7 = "";
			private string f_Priccd8 = "";
			/// <summary>
			/// Qtybrk1 to Qtybrk3 are ints at descriptors 16 to 18, each DECIMAL 4 with no second
			/// number. structToWire sends them through the int overload of fieldToWire, and
			/// wireToStruct reads them back with wireToint.
			/// </summary>
			private int f_Qtybrk1;
			private int f_Qtybrk2;
			private int f_Qtybrk3;
			/// <summary>
			/// The 24 price fields are declared with the first digit cycling fastest: Price11,
			/// Price21, Price31, Price12 and so on. PriceXY therefore sits at descriptor 19 + 3·(Y
			/// − 1) + (X − 1). For Price23 this gives 19 + 6 + 1 = 26, and for Price38 it gives 19
			/// + 21 + 2 = 42. All 24 use DECIMAL 8, 2.
			/// </summary>
			private decimal f_Price11;
			private decimal f_Price21;
			private decimal f_Price31;
			private decimal f_Price12;
			private decimal f_Price22;
			private decimal f_Price32;
			private decimal f_Price13;
			private decimal f_Price23;
			private decimal f_Price33;
			private decimal f_Price14;
			private decimal f_Price24;
			private decimal f_Price34;
			private decimal f_Price15;
			private decimal f_Price25;
			private decimal f_Price35;
			private decimal f_Price16;
			private decimal f_Price26;
			private decimal f_Price36;
			private decimal f_Price17;
			private decimal f_Price27;
			private decimal f_Price37;
			private decimal f_Price18;
			private decimal f_Price28;
			private decimal f_Price38;
			/// <summary>
			/// Loc_n, Qtyonh_n, Qtycom_n and Qtyono_n are four parallel sets numbered 1 to 4. Loc_n
			/// sits at descriptor 42 + n (ALPHA 2), and the three quantity sets follow at 46 + n,
			/// 50 + n and 54 + n, all DECIMAL 9, 3. For example, Qtycom_3 is at 50 + 3 = 53.
			/// </summary>
			private string f_Loc_1 = "";
			private string f_Loc_2 = "";
			private string f_Loc_3 = "";
			private string f_Loc_4 = "";
			private decimal f_Qtyonh_1;
			private decimal f_Qtyonh_2;
			private decimal f_Qtyonh_3;
			private decimal f_Qtyonh_4;
			private decimal f_Qtycom_1;
			private decimal f_Qtycom_2;
			private decimal f_Qtycom_3;
			private decimal f_Qtycom_4;
			private decimal f_Qtyono_1;
			private decimal f_Qtyono_2;
			private decimal f_Qtyono_3;
			private decimal f_Qtyono_4;
			/// <summary>
			/// Reolvl_n (DECIMAL 5) and Ordupt_n (DECIMAL 6) are ints at descriptors 58 + n and 62
			/// + n. The Pikseq_n strings follow at 66 + n with ALPHA 10, so Pikseq_4 ends this
			/// block at 70.
			/// </summary>
			private int f_Reolvl_1;
			private int f_Reolvl_2;
			private int f_Reolvl_3;
			private int f_Reolvl_4;
			private int f_Ordupt_1;
			private int f_Ordupt_2;
			private int f_Ordupt_3;
			private int f_Ordupt_4;
			private string f_Pikseq_1 = "";
			private string f_Pikseq_2 = "";
			private string f_Pikseq_3 = "";
			private string f_Pikseq_4 = "";
			/// <summary>
			/// Recmin to Weight mix decimals of several scales with a single int, Usewgt (DECIMAL 2
			/// at 74). Saffct and Useflt use DECIMAL 2, 1 at 76 and 79, Leadtm uses DECIMAL 3, 1 at
			/// 80, and Weight uses DECIMAL 6, 2 at 81.
			/// </summary>
			private decimal f_Recmin;
			private decimal f_Eoq;
			private decimal f_Avguse;
			private int f_Usewgt;
			private decimal f_Safstk;
			private decimal f_Saffct;
			private decimal f_Avgerr;
			private decimal f_Sumerr;
			private decimal f_Useflt;
			private decimal f_Leadtm;
			private decimal f_Weight;
			private string f_Suofm = "";
			private string f_Puofm = "";
			/// <summary>
			/// Psrat uses DECIMAL 8, 4 at descriptor 84. The month-to-date and year-to-date pairs
			/// after it use DECIMAL 9, 3 up to Qtyytd at 90. After that, Slsmtd and Cstmtd use 8,
			/// 2, while Slsytd and Cstytd use 9, 2.
			/// </summary>
			private decimal f_Psrat;
			private decimal f_Usemtd;
			private decimal f_Useytd;
			private decimal f_Recmtd;
			private decimal f_Recytd;
			private decimal f_Qtymtd;
			private decimal f_Qtyytd;
			private decimal f_Slsmtd;
			private decimal f_Slsytd;
			private decimal f_Cstmtd;
			private decimal f_Cstytd;
			/// <summary>
			/// Bocode and Ssflag are one-digit ints (DECIMAL 1 at 95 and 97), interleaved with the
			/// one-character strings Taxcd and Exflag at 96 and 98. A change to any of these four
			/// types must be matched in the setter, Equals, structToWire and wireToStruct.
			/// </summary>
			private int f_Bocode;
			private string f_Taxcd = "";
			private int f_Ssflag;
			private string f_Exflag = "";
			/// <summary>
			/// Rd041a_001 to Rd041a_009 are string fields spread through the layout. Their ALPHA
			/// widths are 4, 3, 1, 7, 6, 16, 12, 2 and 100, at descriptors 99, 105, 107, 131, 136,
			/// 140, 157, 165 and 173. They are copied, compared and transmitted exactly like every
			/// other field.
			/// </summary>
			private string f_Rd041a_001 = "";
			private string f_Costct = "";
			private string f_Usrnum = "";
			private decimal f_Israt;
			private int f_Minord;
			private string f_Edgcde = "";
			private string f_Rd041a_002 = "";
			private int f_Onhseq;
			private string f_Rd041a_003 = "";
			private string f_Altdesc = "";
			private string f_Edesc = "";
			private decimal f_Dedisc;
			private string f_Txcsel = "";
			private string f_Usrtbl = "";
			private int f_Ordmlt;
			private string f_Obsflg = "";
			private string f_Stoked = "";
			private string f_Cntrld = "";
			private string f_Prchcd = "";
			private string f_Invcls = "";
			private int f_Cyctcd;
			/// <summary>
			/// Lstcnt is held as a string even though its descriptor, 120, is DATE 6. structToWire
			/// hands the string to fieldToWire together with that DATE descriptor, and wireToStruct
			/// reads it back with wireTostring rather than wireToDateTime.
			/// </summary>
			private string f_Lstcnt = "";
			private string f_Comcod = "";
			private int f_Llcode;
			private string f_Buyer = "";
			private string f_Drwnum = "";
			private string f_Drwrev = "";
			private string f_Rterel = "";
			private string f_Rterev = "";
			private string f_Rtenum = "";
			private string f_Mfgloc = "";
			private string f_Ordpol = "";
			private string f_Rd041a_004 = "";
			private int f_Tgtmgn;
			private string f_Prcmth = "";
			private int f_Plnlt;
			private int f_Plnmlt;
			private string f_Rd041a_005 = "";
			private decimal f_Dimlen;
			private decimal f_Dimwid;
			private decimal f_Dimthk;
			private string f_Rd041a_006 = "";
			private string f_Prddpt = "";
			private string f_Vendor = "";
			private string f_Glacct = "";
			private string f_Im_binctype = "";
			private string f_Im_prdisopt = "";
			private string f_Im_lc_curncy = "";
			private string f_Im_currency = "";
			private decimal f_Im_eomavg;
			private decimal f_Im_eomqty;
			private string f_Im_ext = "";
			private decimal f_Im_buyprc;
			private decimal f_Im_rrp;
			private string f_Im_sell_curr = "";
			private string f_Im_imp_userid = "";
			/// <summary>
			/// Im_imp_etsdate, Im_mod_date and Im_cre_date are the only DateTime fields, and they
			/// use the TIMESTAMP descriptors 155, 168 and 171. Each is followed by an int with its
			/// own DECIMAL descriptor: Im_imp_etstime at 156 (DECIMAL 6), Im_mod_time at 169
			/// (DECIMAL 9) and Im_cre_time at 172 (DECIMAL 9).
			/// </summary>
			private DateTime f_Im_imp_etsdate;
			private int f_Im_imp_etstime;
			private string f_Rd041a_007 = "";
			/// <summary>
			/// Im_modify_date is an int, not a DateTime. It travels with descriptor 158 (DECIMAL 7)
			/// through the int overloads, in contrast to the TIMESTAMP fields around it.
			/// </summary>
			private int f_Im_modify_date;
			private string f_Im_drwnum = "";
			/// <summary>
			/// Im_pieces_per_unit and Im_units_per_box use DECIMAL 9, 5 at descriptors 160 and 161,
			/// the only five-place decimal descriptors in the table.
			/// </summary>
			private decimal f_Im_pieces_per_unit;
			private decimal f_Im_units_per_box;
			private int f_Im_warperm;
			private string f_Im_updprc = "";
			private string f_Im_prim_loc = "";
			private string f_Rd041a_008 = "";
			private string f_Im_syncstatus = "";
			private string f_Im_mod_user = "";
			private DateTime f_Im_mod_date;
			private int f_Im_mod_time;
			private string f_Im_cre_user = "";
			private DateTime f_Im_cre_date;
			private int f_Im_cre_time;
			private string f_Rd041a_009 = "";

		#endregion

		#region Change Detection

			/// <summary>
			/// Any property setter that changes a value sets this flag to true, and nothing in this
			/// class sets it back to false. A fresh instance, a Clone result and an instance filled
			/// only by wireToStruct all report false until a setter runs.
			/// </summary>
			private bool m_changed = false;
		#endregion

		#endregion

		#region Public Properties

			/// <summary>
			/// The string setters flag a change when the old value is null, or when String.Equals,
			/// an ordinal case-sensitive comparison, finds a difference; the value is then stored
			/// either way. For example, with Itemno at "", assigning "A1" flags a change and
			/// assigning "A1" again leaves the flag as it was. Assigning null also flags a change,
			/// because "".Equals(null) is false. Itemno is descriptor 0 (ALPHA 15).
			/// </summary>
			public string Itemno
			{
				get { return f_Itemno; }
				set { if (f_Itemno == null) m_changed = true; else if (!f_Itemno.Equals(value)) m_changed = true; f_Itemno = value; }
			}

			/// <summary>
			/// Prdcat is descriptor 1 (ALPHA 2). Because the comparison is case-sensitive, changing
			/// "ab" to "AB" counts as a change.
			/// </summary>
			public string Prdcat
			{
				get { return f_Prdcat; }
				set { if (f_Prdcat == null) m_changed = true; else if (!f_Prdcat.Equals(value)) m_changed = true; f_Prdcat = value; }
			}

			/// <summary>
			/// Prcode is descriptor 2 (ALPHA 8). The setter stores any length of string; it does
			/// not check the value against the descriptor width.
			/// </summary>
			public string Prcode
			{
				get { return f_Prcode; }
				set { if (f_Prcode == null) m_changed = true; else if (!f_Prcode.Equals(value)) m_changed = true; f_Prcode = value; }
			}

			/// <summary>
			/// Suplcd is descriptor 3 (ALPHA 30), the same width as Descr and Edesc.
			/// </summary>
			public string Suplcd
			{
				get { return f_Suplcd; }
				set { if (f_Suplcd == null) m_changed = true; else if (!f_Suplcd.Equals(value)) m_changed = true; f_Suplcd = value; }
			}

			/// <summary>
			/// Descr is descriptor 4 (ALPHA 30). If the field is already null, assigning null again
			/// still flags a change, because the null branch is tested before any comparison.
			/// </summary>
			public string Descr
			{
				get { return f_Descr; }
				set { if (f_Descr == null) m_changed = true; else if (!f_Descr.Equals(value)) m_changed = true; f_Descr = value; }
			}

			/// <summary>
			/// Usrdef is descriptor 5 (ALPHA 2), the last of the leading strings before the first
			/// decimal, Lstcst.
			/// </summary>
			public string Usrdef
			{
				get { return f_Usrdef; }
				set { if (f_Usrdef == null) m_changed = true; else if (!f_Usrdef.Equals(value)) m_changed = true; f_Usrdef = value; }
			}

			/// <summary>
			/// The numeric setters use !=, which for decimal compares numeric value only. With
			/// Lstcst at 0, assigning 0.00m flags nothing, while assigning 0.0001m flags a change.
			/// The setter applies no rounding and no range check against descriptor 6 (DECIMAL 10,
			/// 4).
			/// </summary>
			public decimal Lstcst
			{
				get { return f_Lstcst; }
				set { if (f_Lstcst != value) m_changed = true; f_Lstcst = value; }
			}

			/// <summary>
			/// Avgcst follows the same decimal pattern at descriptor 7. A value that differs only
			/// in trailing zeros, such as 2.5m against 2.50m, does not mark the record changed.
			/// </summary>
			public decimal Avgcst
			{
				get { return f_Avgcst; }
				set { if (f_Avgcst != value) m_changed = true; f_Avgcst = value; }
			}

			/// <summary>
			/// Priccd1 is descriptor 8 (ALPHA 2) and opens the block of eight price-code strings.
			/// </summary>
			public string Priccd1
			{
				get { return f_Priccd1; }
				set { if (f_Priccd1 == null) m_changed = true; else if (!f_Priccd1.Equals(value)) m_changed = true; f_Priccd1 = value; }
			}

			public string Priccd2
			{
				get { return f_Priccd2; }
				set { if (f_Priccd2 == null) m_changed = true; else if (!f_Priccd2.Equals(value)) m_changed = true; f_Priccd2 = value; }
			}

			public string Priccd3
			{
				get { return f_Priccd3; }
				set { if (f_Priccd3 == null) m_changed = true; else if (!f_Priccd3.Equals(value)) m_changed = true; f_Priccd3 = value; }
			}

			public string Priccd4
			{
				get { return f_Priccd4; }
				set { if (f_Priccd4 == null) m_changed = true; else if (!f_Priccd4.Equals(value)) m_changed = true; f_Priccd4 = value; }
			}

			public string Priccd5
			{
				get { return f_Priccd5; }
				set { if (f_Priccd5 == null) m_changed = true; else if (!f_Priccd5.Equals(value)) m_changed = true; f_Priccd5 = value; }
			}

			public string Priccd6
			{
				get { return f_Priccd6; }
				set { if (f_Priccd6 == null) m_changed = true; else if (!f_Priccd6.Equals(value)) m_changed = true; f_Priccd6 = value; }
			}

			public string Priccd7
			{
				get { return f_Priccd7; }
				set { if (f_Priccd7 == null) m_changed = true; else if (!f_Priccd7.Equals(value)) m_changed = true; f_Priccd7 = value; }
			}

			public string Priccd8
			{
				get { return f_Priccd8; }
				set { if (f_Priccd8 == null) m_changed = true; else if (!f_Priccd8.Equals(value)) m_changed = true; f_Priccd8 = value; }
			}

			/// <summary>
			/// The int setters compare with != and accept any int, including negatives, with no
			/// check against descriptor 16 (DECIMAL 4).
			/// </summary>
			public int Qtybrk1
			{
				get { return f_Qtybrk1; }
				set { if (f_Qtybrk1 != value) m_changed = true; f_Qtybrk1 = value; }
			}

			public int Qtybrk2
			{
				get { return f_Qtybrk2; }
				set { if (f_Qtybrk2 != value) m_changed = true; f_Qtybrk2 = value; }
			}

			public int Qtybrk3
			{
				get { return f_Qtybrk3; }
				set { if (f_Qtybrk3 != value) m_changed = true; f_Qtybrk3 = value; }
			}

			/// <summary>
			/// Price11 is descriptor 19, the first of the 24 DECIMAL 8, 2 price fields. Setting it
			/// to its current value leaves Changed as it was.
			/// </summary>
			public decimal Price11
			{
				get { return f_Price11; }
				set { if (f_Price11 != value) m_changed = true; f_Price11 = value; }
			}

			public decimal Price21
			{
				get { return f_Price21; }
				set { if (f_Price21 != value) m_changed = true; f_Price21 = value; }
			}

			public decimal Price31
			{
				get { return f_Price31; }
				set { if (f_Price31 != value) m_changed = true; f_Price31 = value; }
			}

			/// <summary>
			/// Price12 comes fourth in declaration order, at descriptor 22, because the second
			/// digit only advances after Price11, Price21 and Price31.
			/// </summary>
			public decimal Price12
			{
				get { return f_Price12; }
				set { if (f_Price12 != value) m_changed = true; f_Price12 = value; }
			}

			public decimal Price22
			{
				get { return f_Price22; }
				set { if (f_Price22 != value) m_changed = true; f_Price22 = value; }
			}

			public decimal Price32
			{
				get { return f_Price32; }
				set { if (f_Price32 != value) m_changed = true; f_Price32 = value; }
			}

			public decimal Price13
			{
				get { return f_Price13; }
				set { if (f_Price13 != value) m_changed = true; f_Price13 = value; }
			}

			public decimal Price23
			{
				get { return f_Price23; }
				set { if (f_Price23 != value) m_changed = true; f_Price23 = value; }
			}

			public decimal Price33
			{
				get { return f_Price33; }
				set { if (f_Price33 != value) m_changed = true; f_Price33 = value; }
			}

			public decimal Price14
			{
				get { return f_Price14; }
				set { if (f_Price14 != value) m_changed = true; f_Price14 = value; }
			}

			public decimal Price24
			{
				get { return f_Price24; }
				set { if (f_Price24 != value) m_changed = true; f_Price24 = value; }
			}

			public decimal Price34
			{
				get { return f_Price34; }
				set { if (f_Price34 != value) m_changed = true; f_Price34 = value; }
			}

			public decimal Price15
			{
				get { return f_Price15; }
				set { if (f_Price15 != value) m_changed = true; f_Price15 = value; }
			}

			public decimal Price25
			{
				get { return f_Price25; }
				set { if (f_Price25 != value) m_changed = true; f_Price25 = value; }
			}

			public decimal Price35
			{
				get { return f_Price35; }
				set { if (f_Price35 != value) m_changed = true; f_Price35 = value; }
			}

			public decimal Price16
			{
				get { return f_Price16; }
				set { if (f_Price16 != value) m_changed = true; f_Price16 = value; }
			}

			public decimal Price26
			{
				get { return f_Price26; }
				set { if (f_Price26 != value) m_changed = true; f_Price26 = value; }
			}

			public decimal Price36
			{
				get { return f_Price36; }
				set { if (f_Price36 != value) m_changed = true; f_Price36 = value; }
			}

			public decimal Price17
			{
				get { return f_Price17; }
				set { if (f_Price17 != value) m_changed = true; f_Price17 = value; }
			}

			public decimal Price27
			{
				get { return f_Price27; }
				set { if (f_Price27 != value) m_changed = true; f_Price27 = value; }
			}

			public decimal Price37
			{
				get { return f_Price37; }
				set { if (f_Price37 != value) m_changed = true; f_Price37 = value; }
			}

			public decimal Price18
			{
				get { return f_Price18; }
				set { if (f_Price18 != value) m_changed = true; f_Price18 = value; }
			}

			public decimal Price28
			{
				get { return f_Price28; }
				set { if (f_Price28 != value) m_changed = true; f_Price28 = value; }
			}

			/// <summary>
			/// Price38 is the last price field, at descriptor 42. By the formula at the
			/// declarations, 19 + 3·7 + 2 = 42.
			/// </summary>
			public decimal Price38
			{
				get { return f_Price38; }
				set { if (f_Price38 != value) m_changed = true; f_Price38 = value; }
			}

			/// <summary>
			/// Loc_1 is descriptor 43 (ALPHA 2). Its quantities in the parallel sets are Qtyonh_1,
			/// Qtycom_1 and Qtyono_1 at 47, 51 and 55.
			/// </summary>
			public string Loc_1
			{
				get { return f_Loc_1; }
				set { if (f_Loc_1 == null) m_changed = true; else if (!f_Loc_1.Equals(value)) m_changed = true; f_Loc_1 = value; }
			}

			public string Loc_2
			{
				get { return f_Loc_2; }
				set { if (f_Loc_2 == null) m_changed = true; else if (!f_Loc_2.Equals(value)) m_changed = true; f_Loc_2 = value; }
			}

			public string Loc_3
			{
				get { return f_Loc_3; }
				set { if (f_Loc_3 == null) m_changed = true; else if (!f_Loc_3.Equals(value)) m_changed = true; f_Loc_3 = value; }
			}

			public string Loc_4
			{
				get { return f_Loc_4; }
				set { if (f_Loc_4 == null) m_changed = true; else if (!f_Loc_4.Equals(value)) m_changed = true; f_Loc_4 = value; }
			}

			/// <summary>
			/// Qtyonh_1 is descriptor 47 (DECIMAL 9, 3), compared by numeric value in both the
			/// setter and Equals.
			/// </summary>
			public decimal Qtyonh_1
			{
				get { return f_Qtyonh_1; }
				set { if (f_Qtyonh_1 != value) m_changed = true; f_Qtyonh_1 = value; }
			}

			public decimal Qtyonh_2
			{
				get { return f_Qtyonh_2; }
				set { if (f_Qtyonh_2 != value) m_changed = true; f_Qtyonh_2 = value; }
			}

			public decimal Qtyonh_3
			{
				get { return f_Qtyonh_3; }
				set { if (f_Qtyonh_3 != value) m_changed = true; f_Qtyonh_3 = value; }
			}

			public decimal Qtyonh_4
			{
				get { return f_Qtyonh_4; }
				set { if (f_Qtyonh_4 != value) m_changed = true; f_Qtyonh_4 = value; }
			}

			/// <summary>
			/// Qtycom_1 is descriptor 51; the four Qtycom values occupy 51 to 54.
			/// </summary>
			public decimal Qtycom_1
			{
				get { return f_Qtycom_1; }
				set { if (f_Qtycom_1 != value) m_changed = true; f_Qtycom_1 = value; }
			}

			public decimal Qtycom_2
			{
				get { return f_Qtycom_2; }
				set { if (f_Qtycom_2 != value) m_changed = true; f_Qtycom_2 = value; }
			}

			public decimal Qtycom_3
			{
				get { return f_Qtycom_3; }
				set { if (f_Qtycom_3 != value) m_changed = true; f_Qtycom_3 = value; }
			}

			public decimal Qtycom_4
			{
				get { return f_Qtycom_4; }
				set { if (f_Qtycom_4 != value) m_changed = true; f_Qtycom_4 = value; }
			}

			/// <summary>
			/// Qtyono_1 is descriptor 55; the four Qtyono values occupy 55 to 58, just before the
			/// int Reolvl_1 at 59.
			/// </summary>
			public decimal Qtyono_1
			{
				get { return f_Qtyono_1; }
				set { if (f_Qtyono_1 != value) m_changed = true; f_Qtyono_1 = value; }
			}

			public decimal Qtyono_2
			{
				get { return f_Qtyono_2; }
				set { if (f_Qtyono_2 != value) m_changed = true; f_Qtyono_2 = value; }
			}

			public decimal Qtyono_3
			{
				get { return f_Qtyono_3; }
				set { if (f_Qtyono_3 != value) m_changed = true; f_Qtyono_3 = value; }
			}

			public decimal Qtyono_4
			{
				get { return f_Qtyono_4; }
				set { if (f_Qtyono_4 != value) m_changed = true; f_Qtyono_4 = value; }
			}

			/// <summary>
			/// Reolvl_1 is an int at descriptor 59 (DECIMAL 5), read back with wireToint.
			/// </summary>
			public int Reolvl_1
			{
				get { return f_Reolvl_1; }
				set { if (f_Reolvl_1 != value) m_changed = true; f_Reolvl_1 = value; }
			}

			public int Reolvl_2
			{
				get { return f_Reolvl_2; }
				set { if (f_Reolvl_2 != value) m_changed = true; f_Reolvl_2 = value; }
			}

			public int Reolvl_3
			{
				get { return f_Reolvl_3; }
				set { if (f_Reolvl_3 != value) m_changed = true; f_Reolvl_3 = value; }
			}

			public int Reolvl_4
			{
				get { return f_Reolvl_4; }
				set { if (f_Reolvl_4 != value) m_changed = true; f_Reolvl_4 = value; }
			}

			/// <summary>
			/// Ordupt_1 is an int at descriptor 63 (DECIMAL 6).
			/// </summary>
			public int Ordupt_1
			{
				get { return f_Ordupt_1; }
				set { if (f_Ordupt_1 != value) m_changed = true; f_Ordupt_1 = value; }
			}

			public int Ordupt_2
			{
				get { return f_Ordupt_2; }
				set { if (f_Ordupt_2 != value) m_changed = true; f_Ordupt_2 = value; }
			}

			public int Ordupt_3
			{
				get { return f_Ordupt_3; }
				set { if (f_Ordupt_3 != value) m_changed = true; f_Ordupt_3 = value; }
			}

			public int Ordupt_4
			{
				get { return f_Ordupt_4; }
				set { if (f_Ordupt_4 != value) m_changed = true; f_Ordupt_4 = value; }
			}

			/// <summary>
			/// Pikseq_1 is a string at descriptor 67 (ALPHA 10) and uses the null-then-Equals
			/// setter pattern.
			/// </summary>
			public string Pikseq_1
			{
				get { return f_Pikseq_1; }
				set { if (f_Pikseq_1 == null) m_changed = true; else if (!f_Pikseq_1.Equals(value)) m_changed = true; f_Pikseq_1 = value; }
			}

			public string Pikseq_2
			{
				get { return f_Pikseq_2; }
				set { if (f_Pikseq_2 == null) m_changed = true; else if (!f_Pikseq_2.Equals(value)) m_changed = true; f_Pikseq_2 = value; }
			}

			public string Pikseq_3
			{
				get { return f_Pikseq_3; }
				set { if (f_Pikseq_3 == null) m_changed = true; else if (!f_Pikseq_3.Equals(value)) m_changed = true; f_Pikseq_3 = value; }
			}

			public string Pikseq_4
			{
				get { return f_Pikseq_4; }
				set { if (f_Pikseq_4 == null) m_changed = true; else if (!f_Pikseq_4.Equals(value)) m_changed = true; f_Pikseq_4 = value; }
			}

			/// <summary>
			/// Recmin is descriptor 71 (DECIMAL 5, 3). Eoq and Avguse follow at 72 and 73 with
			/// DECIMAL 6, 3.
			/// </summary>
			public decimal Recmin
			{
				get { return f_Recmin; }
				set { if (f_Recmin != value) m_changed = true; f_Recmin = value; }
			}

			public decimal Eoq
			{
				get { return f_Eoq; }
				set { if (f_Eoq != value) m_changed = true; f_Eoq = value; }
			}

			public decimal Avguse
			{
				get { return f_Avguse; }
				set { if (f_Avguse != value) m_changed = true; f_Avguse = value; }
			}

			/// <summary>
			/// Usewgt is the only int in the Recmin to Weight run, at descriptor 74 (DECIMAL 2).
			/// </summary>
			public int Usewgt
			{
				get { return f_Usewgt; }
				set { if (f_Usewgt != value) m_changed = true; f_Usewgt = value; }
			}

			public decimal Safstk
			{
				get { return f_Safstk; }
				set { if (f_Safstk != value) m_changed = true; f_Safstk = value; }
			}

			public decimal Saffct
			{
				get { return f_Saffct; }
				set { if (f_Saffct != value) m_changed = true; f_Saffct = value; }
			}

			public decimal Avgerr
			{
				get { return f_Avgerr; }
				set { if (f_Avgerr != value) m_changed = true; f_Avgerr = value; }
			}

			public decimal Sumerr
			{
				get { return f_Sumerr; }
				set { if (f_Sumerr != value) m_changed = true; f_Sumerr = value; }
			}

			public decimal Useflt
			{
				get { return f_Useflt; }
				set { if (f_Useflt != value) m_changed = true; f_Useflt = value; }
			}

			public decimal Leadtm
			{
				get { return f_Leadtm; }
				set { if (f_Leadtm != value) m_changed = true; f_Leadtm = value; }
			}

			public decimal Weight
			{
				get { return f_Weight; }
				set { if (f_Weight != value) m_changed = true; f_Weight = value; }
			}

			/// <summary>
			/// Suofm and Puofm are the ALPHA 2 strings at descriptors 82 and 83.
			/// </summary>
			public string Suofm
			{
				get { return f_Suofm; }
				set { if (f_Suofm == null) m_changed = true; else if (!f_Suofm.Equals(value)) m_changed = true; f_Suofm = value; }
			}

			public string Puofm
			{
				get { return f_Puofm; }
				set { if (f_Puofm == null) m_changed = true; else if (!f_Puofm.Equals(value)) m_changed = true; f_Puofm = value; }
			}

			/// <summary>
			/// Psrat is descriptor 84 (DECIMAL 8, 4), the same shape that Israt uses at 102.
			/// </summary>
			public decimal Psrat
			{
				get { return f_Psrat; }
				set { if (f_Psrat != value) m_changed = true; f_Psrat = value; }
			}

			/// <summary>
			/// Usemtd is descriptor 85 (DECIMAL 9, 3) and opens the month-to-date and year-to-date
			/// pairs that run to Cstytd at 94.
			/// </summary>
			public decimal Usemtd
			{
				get { return f_Usemtd; }
				set { if (f_Usemtd != value) m_changed = true; f_Usemtd = value; }
			}

			public decimal Useytd
			{
				get { return f_Useytd; }
				set { if (f_Useytd != value) m_changed = true; f_Useytd = value; }
			}

			public decimal Recmtd
			{
				get { return f_Recmtd; }
				set { if (f_Recmtd != value) m_changed = true; f_Recmtd = value; }
			}

			public decimal Recytd
			{
				get { return f_Recytd; }
				set { if (f_Recytd != value) m_changed = true; f_Recytd = value; }
			}

			public decimal Qtymtd
			{
				get { return f_Qtymtd; }
				set { if (f_Qtymtd != value) m_changed = true; f_Qtymtd = value; }
			}

			public decimal Qtyytd
			{
				get { return f_Qtyytd; }
				set { if (f_Qtyytd != value) m_changed = true; f_Qtyytd = value; }
			}

			public decimal Slsmtd
			{
				get { return f_Slsmtd; }
				set { if (f_Slsmtd != value) m_changed = true; f_Slsmtd = value; }
			}

			public decimal Slsytd
			{
				get { return f_Slsytd; }
				set { if (f_Slsytd != value) m_changed = true; f_Slsytd = value; }
			}

			public decimal Cstmtd
			{
				get { return f_Cstmtd; }
				set { if (f_Cstmtd != value) m_changed = true; f_Cstmtd = value; }
			}

			/// <summary>
			/// Cstytd is descriptor 94 (DECIMAL 9, 2). Its month-to-date partner Cstmtd at 93 uses
			/// 8, 2.
			/// </summary>
			public decimal Cstytd
			{
				get { return f_Cstytd; }
				set { if (f_Cstytd != value) m_changed = true; f_Cstytd = value; }
			}

			public int Bocode
			{
				get { return f_Bocode; }
				set { if (f_Bocode != value) m_changed = true; f_Bocode = value; }
			}

			/// <summary>
			/// Taxcd is descriptor 96 (ALPHA 1), sitting between the one-digit ints Bocode and
			/// Ssflag.
			/// </summary>
			public string Taxcd
			{
				get { return f_Taxcd; }
				set { if (f_Taxcd == null) m_changed = true; else if (!f_Taxcd.Equals(value)) m_changed = true; f_Taxcd = value; }
			}

			public int Ssflag
			{
				get { return f_Ssflag; }
				set { if (f_Ssflag != value) m_changed = true; f_Ssflag = value; }
			}

			public string Exflag
			{
				get { return f_Exflag; }
				set { if (f_Exflag == null) m_changed = true; else if (!f_Exflag.Equals(value)) m_changed = true; f_Exflag = value; }
			}

			/// <summary>
			/// Rd041a_001 is descriptor 99 (ALPHA 4) and uses the ordinary string setter, so
			/// assigning to it raises Changed like any other field.
			/// </summary>
			public string Rd041a_001
			{
				get { return f_Rd041a_001; }
				set { if (f_Rd041a_001 == null) m_changed = true; else if (!f_Rd041a_001.Equals(value)) m_changed = true; f_Rd041a_001 = value; }
			}

			public string Costct
			{
				get { return f_Costct; }
				set { if (f_Costct == null) m_changed = true; else if (!f_Costct.Equals(value)) m_changed = true; f_Costct = value; }
			}

			public string Usrnum
			{
				get { return f_Usrnum; }
				set { if (f_Usrnum == null) m_changed = true; else if (!f_Usrnum.Equals(value)) m_changed = true; f_Usrnum = value; }
			}

			public decimal Israt
			{
				get { return f_Israt; }
				set { if (f_Israt != value) m_changed = true; f_Israt = value; }
			}

			/// <summary>
			/// Minord is an int at descriptor 103 (DECIMAL 5).
			/// </summary>
			public int Minord
			{
				get { return f_Minord; }
				set { if (f_Minord != value) m_changed = true; f_Minord = value; }
			}

			public string Edgcde
			{
				get { return f_Edgcde; }
				set { if (f_Edgcde == null) m_changed = true; else if (!f_Edgcde.Equals(value)) m_changed = true; f_Edgcde = value; }
			}

			public string Rd041a_002
			{
				get { return f_Rd041a_002; }
				set { if (f_Rd041a_002 == null) m_changed = true; else if (!f_Rd041a_002.Equals(value)) m_changed = true; f_Rd041a_002 = value; }
			}

			public int Onhseq
			{
				get { return f_Onhseq; }
				set { if (f_Onhseq != value) m_changed = true; f_Onhseq = value; }
			}

			public string Rd041a_003
			{
				get { return f_Rd041a_003; }
				set { if (f_Rd041a_003 == null) m_changed = true; else if (!f_Rd041a_003.Equals(value)) m_changed = true; f_Rd041a_003 = value; }
			}

			public string Altdesc
			{
				get { return f_Altdesc; }
				set { if (f_Altdesc == null) m_changed = true; else if (!f_Altdesc.Equals(value)) m_changed = true; f_Altdesc = value; }
			}

			/// <summary>
			/// Edesc is descriptor 109 (ALPHA 30), while Altdesc just before it is ALPHA 1.
			/// </summary>
			public string Edesc
			{
				get { return f_Edesc; }
				set { if (f_Edesc == null) m_changed = true; else if (!f_Edesc.Equals(value)) m_changed = true; f_Edesc = value; }
			}

			/// <summary>
			/// Dedisc is descriptor 110 (DECIMAL 4, 2).
			/// </summary>
			public decimal Dedisc
			{
				get { return f_Dedisc; }
				set { if (f_Dedisc != value) m_changed = true; f_Dedisc = value; }
			}

			public string Txcsel
			{
				get { return f_Txcsel; }
				set { if (f_Txcsel == null) m_changed = true; else if (!f_Txcsel.Equals(value)) m_changed = true; f_Txcsel = value; }
			}

			public string Usrtbl
			{
				get { return f_Usrtbl; }
				set { if (f_Usrtbl == null) m_changed = true; else if (!f_Usrtbl.Equals(value)) m_changed = true; f_Usrtbl = value; }
			}

			/// <summary>
			/// Ordmlt is an int at descriptor 113 (DECIMAL 3), followed by five one-character
			/// strings from Obsflg to Invcls at 114 to 118.
			/// </summary>
			public int Ordmlt
			{
				get { return f_Ordmlt; }
				set { if (f_Ordmlt != value) m_changed = true; f_Ordmlt = value; }
			}

			public string Obsflg
			{
				get { return f_Obsflg; }
				set { if (f_Obsflg == null) m_changed = true; else if (!f_Obsflg.Equals(value)) m_changed = true; f_Obsflg = value; }
			}

			public string Stoked
			{
				get { return f_Stoked; }
				set { if (f_Stoked == null) m_changed = true; else if (!f_Stoked.Equals(value)) m_changed = true; f_Stoked = value; }
			}

			public string Cntrld
			{
				get { return f_Cntrld; }
				set { if (f_Cntrld == null) m_changed = true; else if (!f_Cntrld.Equals(value)) m_changed = true; f_Cntrld = value; }
			}

			public string Prchcd
			{
				get { return f_Prchcd; }
				set { if (f_Prchcd == null) m_changed = true; else if (!f_Prchcd.Equals(value)) m_changed = true; f_Prchcd = value; }
			}

			public string Invcls
			{
				get { return f_Invcls; }
				set { if (f_Invcls == null) m_changed = true; else if (!f_Invcls.Equals(value)) m_changed = true; f_Invcls = value; }
			}

			/// <summary>
			/// Cyctcd is a one-digit int at descriptor 119, immediately before the string Lstcnt
			/// with its DATE descriptor at 120.
			/// </summary>
			public int Cyctcd
			{
				get { return f_Cyctcd; }
				set { if (f_Cyctcd != value) m_changed = true; f_Cyctcd = value; }
			}

			/// <summary>
			/// Lstcnt uses the same string setter as the others, so a change is detected by ordinal
			/// comparison of the text, not by any date value.
			/// </summary>
			public string Lstcnt
			{
				get { return f_Lstcnt; }
				set { if (f_Lstcnt == null) m_changed = true; else if (!f_Lstcnt.Equals(value)) m_changed = true; f_Lstcnt = value; }
			}

			public string Comcod
			{
				get { return f_Comcod; }
				set { if (f_Comcod == null) m_changed = true; else if (!f_Comcod.Equals(value)) m_changed = true; f_Comcod = value; }
			}

			public int Llcode
			{
				get { return f_Llcode; }
				set { if (f_Llcode != value) m_changed = true; f_Llcode = value; }
			}

			public string Buyer
			{
				get { return f_Buyer; }
				set { if (f_Buyer == null) m_changed = true; else if (!f_Buyer.Equals(value)) m_changed = true; f_Buyer = value; }
			}

			public string Drwnum
			{
				get { return f_Drwnum; }
				set { if (f_Drwnum == null) m_changed = true; else if (!f_Drwnum.Equals(value)) m_changed = true; f_Drwnum = value; }
			}

			public string Drwrev
			{
				get { return f_Drwrev; }
				set { if (f_Drwrev == null) m_changed = true; else if (!f_Drwrev.Equals(value)) m_changed = true; f_Drwrev = value; }
			}

			public string Rterel
			{
				get { return f_Rterel; }
				set { if (f_Rterel == null) m_changed = true; else if (!f_Rterel.Equals(value)) m_changed = true; f_Rterel = value; }
			}

			public string Rterev
			{
				get { return f_Rterev; }
				set { if (f_Rterev == null) m_changed = true; else if (!f_Rterev.Equals(value)) m_changed = true; f_Rterev = value; }
			}

			public string Rtenum
			{
				get { return f_Rtenum; }
				set { if (f_Rtenum == null) m_changed = true; else if (!f_Rtenum.Equals(value)) m_changed = true; f_Rtenum = value; }
			}

			public string Mfgloc
			{
				get { return f_Mfgloc; }
				set { if (f_Mfgloc == null) m_changed = true; else if (!f_Mfgloc.Equals(value)) m_changed = true; f_Mfgloc = value; }
			}

			public string Ordpol
			{
				get { return f_Ordpol; }
				set { if (f_Ordpol == null) m_changed = true; else if (!f_Ordpol.Equals(value)) m_changed = true; f_Ordpol = value; }
			}

			public string Rd041a_004
			{
				get { return f_Rd041a_004; }
				set { if (f_Rd041a_004 == null) m_changed = true; else if (!f_Rd041a_004.Equals(value)) m_changed = true; f_Rd041a_004 = value; }
			}

			/// <summary>
			/// Tgtmgn, Plnlt and Plnmlt are ints at descriptors 132, 134 and 135, using DECIMAL 3,
			/// 3 and 4.
			/// </summary>
			public int Tgtmgn
			{
				get { return f_Tgtmgn; }
				set { if (f_Tgtmgn != value) m_changed = true; f_Tgtmgn = value; }
			}

			public string Prcmth
			{
				get { return f_Prcmth; }
				set { if (f_Prcmth == null) m_changed = true; else if (!f_Prcmth.Equals(value)) m_changed = true; f_Prcmth = value; }
			}

			public int Plnlt
			{
				get { return f_Plnlt; }
				set { if (f_Plnlt != value) m_changed = true; f_Plnlt = value; }
			}

			public int Plnmlt
			{
				get { return f_Plnmlt; }
				set { if (f_Plnmlt != value) m_changed = true; f_Plnmlt = value; }
			}

			public string Rd041a_005
			{
				get { return f_Rd041a_005; }
				set { if (f_Rd041a_005 == null) m_changed = true; else if (!f_Rd041a_005.Equals(value)) m_changed = true; f_Rd041a_005 = value; }
			}

			/// <summary>
			/// Dimlen, Dimwid and Dimthk are descriptors 137 to 139, each DECIMAL 7, 2.
			/// </summary>
			public decimal Dimlen
			{
				get { return f_Dimlen; }
				set { if (f_Dimlen != value) m_changed = true; f_Dimlen = value; }
			}

			public decimal Dimwid
			{
				get { return f_Dimwid; }
				set { if (f_Dimwid != value) m_changed = true; f_Dimwid = value; }
			}

			public decimal Dimthk
			{
				get { return f_Dimthk; }
				set { if (f_Dimthk != value) m_changed = true; f_Dimthk = value; }
			}

			public string Rd041a_006
			{
				get { return f_Rd041a_006; }
				set { if (f_Rd041a_006 == null) m_changed = true; else if (!f_Rd041a_006.Equals(value)) m_changed = true; f_Rd041a_006 = value; }
			}

			public string Prddpt
			{
				get { return f_Prddpt; }
				set { if (f_Prddpt == null) m_changed = true; else if (!f_Prddpt.Equals(value)) m_changed = true; f_Prddpt = value; }
			}

			/// <summary>
			/// Vendor is descriptor 142 (ALPHA 8) and Glacct is descriptor 143 (ALPHA 15).
			/// </summary>
			public string Vendor
			{
				get { return f_Vendor; }
				set { if (f_Vendor == null) m_changed = true; else if (!f_Vendor.Equals(value)) m_changed = true; f_Vendor = value; }
			}

			public string Glacct
			{
				get { return f_Glacct; }
				set { if (f_Glacct == null) m_changed = true; else if (!f_Glacct.Equals(value)) m_changed = true; f_Glacct = value; }
			}

			public string Im_binctype
			{
				get { return f_Im_binctype; }
				set { if (f_Im_binctype == null) m_changed = true; else if (!f_Im_binctype.Equals(value)) m_changed = true; f_Im_binctype = value; }
			}

			public string Im_prdisopt
			{
				get { return f_Im_prdisopt; }
				set { if (f_Im_prdisopt == null) m_changed = true; else if (!f_Im_prdisopt.Equals(value)) m_changed = true; f_Im_prdisopt = value; }
			}

			public string Im_lc_curncy
			{
				get { return f_Im_lc_curncy; }
				set { if (f_Im_lc_curncy == null) m_changed = true; else if (!f_Im_lc_curncy.Equals(value)) m_changed = true; f_Im_lc_curncy = value; }
			}

			public string Im_currency
			{
				get { return f_Im_currency; }
				set { if (f_Im_currency == null) m_changed = true; else if (!f_Im_currency.Equals(value)) m_changed = true; f_Im_currency = value; }
			}

			/// <summary>
			/// Im_eomavg is descriptor 148 (DECIMAL 10, 4) and Im_eomqty is descriptor 149 (DECIMAL
			/// 9, 3).
			/// </summary>
			public decimal Im_eomavg
			{
				get { return f_Im_eomavg; }
				set { if (f_Im_eomavg != value) m_changed = true; f_Im_eomavg = value; }
			}

			public decimal Im_eomqty
			{
				get { return f_Im_eomqty; }
				set { if (f_Im_eomqty != value) m_changed = true; f_Im_eomqty = value; }
			}

			public string Im_ext
			{
				get { return f_Im_ext; }
				set { if (f_Im_ext == null) m_changed = true; else if (!f_Im_ext.Equals(value)) m_changed = true; f_Im_ext = value; }
			}

			public decimal Im_buyprc
			{
				get { return f_Im_buyprc; }
				set { if (f_Im_buyprc != value) m_changed = true; f_Im_buyprc = value; }
			}

			public decimal Im_rrp
			{
				get { return f_Im_rrp; }
				set { if (f_Im_rrp != value) m_changed = true; f_Im_rrp = value; }
			}

			public string Im_sell_curr
			{
				get { return f_Im_sell_curr; }
				set { if (f_Im_sell_curr == null) m_changed = true; else if (!f_Im_sell_curr.Equals(value)) m_changed = true; f_Im_sell_curr = value; }
			}

			public string Im_imp_userid
			{
				get { return f_Im_imp_userid; }
				set { if (f_Im_imp_userid == null) m_changed = true; else if (!f_Im_imp_userid.Equals(value)) m_changed = true; f_Im_imp_userid = value; }
			}

			/// <summary>
			/// The DateTime setter uses !=, which compares tick counts and ignores DateTimeKind.
			/// Assigning the same tick count with a different Kind therefore flags nothing and
			/// keeps the old Kind as well as the new one, since the new value is stored whatever
			/// the comparison gives.
			/// </summary>
			public DateTime Im_imp_etsdate
			{
				get { return f_Im_imp_etsdate; }
				set { if (f_Im_imp_etsdate != value) m_changed = true; f_Im_imp_etsdate = value; }
			}

			/// <summary>
			/// Im_imp_etstime is a plain int at descriptor 156 (DECIMAL 6), separate from the
			/// DateTime before it.
			/// </summary>
			public int Im_imp_etstime
			{
				get { return f_Im_imp_etstime; }
				set { if (f_Im_imp_etstime != value) m_changed = true; f_Im_imp_etstime = value; }
			}

			public string Rd041a_007
			{
				get { return f_Rd041a_007; }
				set { if (f_Rd041a_007 == null) m_changed = true; else if (!f_Rd041a_007.Equals(value)) m_changed = true; f_Rd041a_007 = value; }
			}

			/// <summary>
			/// Im_modify_date is an int at descriptor 158 (DECIMAL 7), compared numerically and
			/// never converted to a DateTime here.
			/// </summary>
			public int Im_modify_date
			{
				get { return f_Im_modify_date; }
				set { if (f_Im_modify_date != value) m_changed = true; f_Im_modify_date = value; }
			}

			public string Im_drwnum
			{
				get { return f_Im_drwnum; }
				set { if (f_Im_drwnum == null) m_changed = true; else if (!f_Im_drwnum.Equals(value)) m_changed = true; f_Im_drwnum = value; }
			}

			/// <summary>
			/// Im_pieces_per_unit is descriptor 160 (DECIMAL 9, 5). With the field at 1, assigning
			/// 1.00000m flags nothing.
			/// </summary>
			public decimal Im_pieces_per_unit
			{
				get { return f_Im_pieces_per_unit; }
				set { if (f_Im_pieces_per_unit != value) m_changed = true; f_Im_pieces_per_unit = value; }
			}

			public decimal Im_units_per_box
			{
				get { return f_Im_units_per_box; }
				set { if (f_Im_units_per_box != value) m_changed = true; f_Im_units_per_box = value; }
			}

			public int Im_warperm
			{
				get { return f_Im_warperm; }
				set { if (f_Im_warperm != value) m_changed = true; f_Im_warperm = value; }
			}

			public string Im_updprc
			{
				get { return f_Im_updprc; }
				set { if (f_Im_updprc == null) m_changed = true; else if (!f_Im_updprc.Equals(value)) m_changed = true; f_Im_updprc = value; }
			}

			public string Im_prim_loc
			{
				get { return f_Im_prim_loc; }
				set { if (f_Im_prim_loc == null) m_changed = true; else if (!f_Im_prim_loc.Equals(value)) m_changed = true; f_Im_prim_loc = value; }
			}

			public string Rd041a_008
			{
				get { return f_Rd041a_008; }
				set { if (f_Rd041a_008 == null) m_changed = true; else if (!f_Rd041a_008.Equals(value)) m_changed = true; f_Rd041a_008 = value; }
			}

			/// <summary>
			/// Im_syncstatus is descriptor 166 (ALPHA 1).
			/// </summary>
			public string Im_syncstatus
			{
				get { return f_Im_syncstatus; }
				set { if (f_Im_syncstatus == null) m_changed = true; else if (!f_Im_syncstatus.Equals(value)) m_changed = true; f_Im_syncstatus = value; }
			}

			public string Im_mod_user
			{
				get { return f_Im_mod_user; }
				set { if (f_Im_mod_user == null) m_changed = true; else if (!f_Im_mod_user.Equals(value)) m_changed = true; f_Im_mod_user = value; }
			}

			/// <summary>
			/// Im_mod_date uses TIMESTAMP descriptor 168 and follows the same tick-based change
			/// rule as Im_imp_etsdate.
			/// </summary>
			public DateTime Im_mod_date
			{
				get { return f_Im_mod_date; }
				set { if (f_Im_mod_date != value) m_changed = true; f_Im_mod_date = value; }
			}

			/// <summary>
			/// Im_mod_time is an int at descriptor 169 (DECIMAL 9).
			/// </summary>
			public int Im_mod_time
			{
				get { return f_Im_mod_time; }
				set { if (f_Im_mod_time != value) m_changed = true; f_Im_mod_time = value; }
			}

			public string Im_cre_user
			{
				get { return f_Im_cre_user; }
				set { if (f_Im_cre_user == null) m_changed = true; else if (!f_Im_cre_user.Equals(value)) m_changed = true; f_Im_cre_user = value; }
			}

			/// <summary>
			/// Im_cre_date uses TIMESTAMP descriptor 171.
			/// </summary>
			public DateTime Im_cre_date
			{
				get { return f_Im_cre_date; }
				set { if (f_Im_cre_date != value) m_changed = true; f_Im_cre_date = value; }
			}

			/// <summary>
			/// Im_cre_time is an int at descriptor 172 (DECIMAL 9).
			/// </summary>
			public int Im_cre_time
			{
				get { return f_Im_cre_time; }
				set { if (f_Im_cre_time != value) m_changed = true; f_Im_cre_time = value; }
			}

			/// <summary>
			/// Rd041a_009 is the last field, at descriptor 173 (ALPHA 100), the widest in the
			/// table.
			/// </summary>
			public string Rd041a_009
			{
				get { return f_Rd041a_009; }
				set { if (f_Rd041a_009 == null) m_changed = true; else if (!f_Rd041a_009.Equals(value)) m_changed = true; f_Rd041a_009 = value; }
			}

		#endregion

		#region Methods

		/// <summary>
		/// Builds a field-by-field copy. Any field added to the class needs a line here, or the
		/// copy keeps that field's default value.
		/// </summary>
		public Itmmasa Clone()
		{
			// The new instance starts with default field values and m_changed false, and every
			// field is overwritten below.
			Itmmasa clone = new Itmmasa();
			// The fields are assigned directly rather than through the properties, so copying does
			// not raise the clone's change flag. Strings are immutable, so sharing a reference
			// links nothing between the two objects.
			clone.f_Itemno = f_Itemno;
			clone.f_Prdcat = f_Prdcat;
			clone.f_Prcode = f_Prcode;
			clone.f_Suplcd = f_Suplcd;
			clone.f_Descr = f_Descr;
			clone.f_Usrdef = f_Usrdef;
			clone.f_Lstcst = f_Lstcst;
			clone.f_Avgcst = f_Avgcst;
			clone.f_Priccd1 = f_Priccd1;
			clone.f_Priccd2 = f_Priccd2;
			clone.f_Priccd3 = f_Priccd3;
			clone.f_Priccd4 = f_Priccd4;
			clone.f_Priccd5 = f_Priccd5;
			clone.f_Priccd6 = f_Priccd6;
			clone.f_Priccd7 = f_Priccd7;
			clone.f_Priccd8 = f_Priccd8;
			clone.f_Qtybrk1 = f_Qtybrk1;
			clone.f_Qtybrk2 = f_Qtybrk2;
			clone.f_Qtybrk3 = f_Qtybrk3;
			clone.f_Price11 = f_Price11;
			clone.f_Price21 = f_Price21;
			clone.f_Price31 = f_Price31;
			clone.f_Price12 = f_Price12;
			clone.f_Price22 = f_Price22;
			clone.f_Price32 = f_Price32;
			clone.f_Price13 = f_Price13;
			clone.f_Price23 = f_Price23;
			clone.f_Price33 = f_Price33;
			clone.f_Price14 = f_Price14;
			clone.f_Price24 = f_Price24;
			clone.f_Price34 = f_Price34;
			clone.f_Price15 = f_Price15;
			clone.f_Price25 = f_Price25;
			clone.f_Price35 = f_Price35;
			clone.f_Price16 = f_Price16;
			clone.f_Price26 = f_Price26;
			clone.f_Price36 = f_Price36;
			clone.f_Price17 = f_Price17;
			clone.f_Price27 = f_Price27;
			clone.f_Price37 = f_Price37;
			clone.f_Price18 = f_Price18;
			clone.f_Price28 = f_Price28;
			clone.f_Price38 = f_Price38;
			clone.f_Loc_1 = f_Loc_1;
			clone.f_Loc_2 = f_Loc_2;
			clone.f_Loc_3 = f_Loc_3;
			clone.f_Loc_4 = f_Loc_4;
			clone.f_Qtyonh_1 = f_Qtyonh_1;
			clone.f_Qtyonh_2 = f_Qtyonh_2;
			clone.f_Qtyonh_3 = f_Qtyonh_3;
			clone.f_Qtyonh_4 = f_Qtyonh_4;
			clone.f_Qtycom_1 = f_Qtycom_1;
			clone.f_Qtycom_2 = f_Qtycom_2;
			clone.f_Qtycom_3 = f_Qtycom_3;
			clone.f_Qtycom_4 = f_Qtycom_4;
			clone.f_Qtyono_1 = f_Qtyono_1;
			clone.f_Qtyono_2 = f_Qtyono_2;
			clone.f_Qtyono_3 = f_Qtyono_3;
			clone.f_Qtyono_4 = f_Qtyono_4;
			clone.f_Reolvl_1 = f_Reolvl_1;
			clone.f_Reolvl_2 = f_Reolvl_2;
			clone.f_Reolvl_3 = f_Reolvl_3;
			clone.f_Reolvl_4 = f_Reolvl_4;
			clone.f_Ordupt_1 = f_Ordupt_1;
			clone.f_Ordupt_2 = f_Ordupt_2;
			clone.f_Ordupt_3 = f_Ordupt_3;
			clone.f_Ordupt_4 = f_Ordupt_4;
			clone.f_Pikseq_1 = f_Pikseq_1;
			clone.f_Pikseq_2 = f_Pikseq_2;
			clone.f_Pikseq_3 = f_Pikseq_3;
			clone.f_Pikseq_4 = f_Pikseq_4;
			clone.f_Recmin = f_Recmin;
			clone.f_Eoq = f_Eoq;
			clone.f_Avguse = f_Avguse;
			clone.f_Usewgt = f_Usewgt;
			clone.f_Safstk = f_Safstk;
			clone.f_Saffct = f_Saffct;
			clone.f_Avgerr = f_Avgerr;
			clone.f_Sumerr = f_Sumerr;
			clone.f_Useflt = f_Useflt;
			clone.f_Leadtm = f_Leadtm;
			clone.f_Weight = f_Weight;
			clone.f_Suofm = f_Suofm;
			clone.f_Puofm = f_Puofm;
			clone.f_Psrat = f_Psrat;
			clone.f_Usemtd = f_Usemtd;
			clone.f_Useytd = f_Useytd;
			clone.f_Recmtd = f_Recmtd;
			clone.f_Recytd = f_Recytd;
			clone.f_Qtymtd = f_Qtymtd;
			clone.f_Qtyytd = f_Qtyytd;
			clone.f_Slsmtd = f_Slsmtd;
			clone.f_Slsytd = f_Slsytd;
			clone.f_Cstmtd = f_Cstmtd;
			clone.f_Cstytd = f_Cstytd;
			clone.f_Bocode = f_Bocode;
			clone.f_Taxcd = f_Taxcd;
			clone.f_Ssflag = f_Ssflag;
			clone.f_Exflag = f_Exflag;
			clone.f_Rd041a_001 = f_Rd041a_001;
			clone.f_Costct = f_Costct;
			clone.f_Usrnum = f_Usrnum;
			clone.f_Israt = f_Israt;
			clone.f_Minord = f_Minord;
			clone.f_Edgcde = f_Edgcde;
			clone.f_Rd041a_002 = f_Rd041a_002;
			clone.f_Onhseq = f_Onhseq;
			clone.f_Rd041a_003 = f_Rd041a_003;
			clone.f_Altdesc = f_Altdesc;
			clone.f_Edesc = f_Edesc;
			clone.f_Dedisc = f_Dedisc;
			clone.f_Txcsel = f_Txcsel;
			clone.f_Usrtbl = f_Usrtbl;
			clone.f_Ordmlt = f_Ordmlt;
			clone.f_Obsflg = f_Obsflg;
			clone.f_Stoked = f_Stoked;
			clone.f_Cntrld = f_Cntrld;
			clone.f_Prchcd = f_Prchcd;
			clone.f_Invcls = f_Invcls;
			clone.f_Cyctcd = f_Cyctcd;
			clone.f_Lstcnt = f_Lstcnt;
			clone.f_Comcod = f_Comcod;
			clone.f_Llcode = f_Llcode;
			clone.f_Buyer = f_Buyer;
			clone.f_Drwnum = f_Drwnum;
			clone.f_Drwrev = f_Drwrev;
			clone.f_Rterel = f_Rterel;
			clone.f_Rterev = f_Rterev;
			clone.f_Rtenum = f_Rtenum;
			clone.f_Mfgloc = f_Mfgloc;
			clone.f_Ordpol = f_Ordpol;
			clone.f_Rd041a_004 = f_Rd041a_004;
			clone.f_Tgtmgn = f_Tgtmgn;
			clone.f_Prcmth = f_Prcmth;
			clone.f_Plnlt = f_Plnlt;
			clone.f_Plnmlt = f_Plnmlt;
			clone.f_Rd041a_005 = f_Rd041a_005;
			clone.f_Dimlen = f_Dimlen;
			clone.f_Dimwid = f_Dimwid;
			clone.f_Dimthk = f_Dimthk;
			clone.f_Rd041a_006 = f_Rd041a_006;
			clone.f_Prddpt = f_Prddpt;
			clone.f_Vendor = f_Vendor;
			clone.f_Glacct = f_Glacct;
			clone.f_Im_binctype = f_Im_binctype;
			clone.f_Im_prdisopt = f_Im_prdisopt;
			clone.f_Im_lc_curncy = f_Im_lc_curncy;
			clone.f_Im_currency = f_Im_currency;
			clone.f_Im_eomavg = f_Im_eomavg;
			clone.f_Im_eomqty = f_Im_eomqty;
			clone.f_Im_ext = f_Im_ext;
			clone.f_Im_buyprc = f_Im_buyprc;
			clone.f_Im_rrp = f_Im_rrp;
			clone.f_Im_sell_curr = f_Im_sell_curr;
			clone.f_Im_imp_userid = f_Im_imp_userid;
			// DateTime is a value type, so the clone gets its own copy, Kind included.
			clone.f_Im_imp_etsdate = f_Im_imp_etsdate;
			clone.f_Im_imp_etstime = f_Im_imp_etstime;
			clone.f_Rd041a_007 = f_Rd041a_007;
			clone.f_Im_modify_date = f_Im_modify_date;
			clone.f_Im_drwnum = f_Im_drwnum;
			clone.f_Im_pieces_per_unit = f_Im_pieces_per_unit;
			clone.f_Im_units_per_box = f_Im_units_per_box;
			clone.f_Im_warperm = f_Im_warperm;
			clone.f_Im_updprc = f_Im_updprc;
			clone.f_Im_prim_loc = f_Im_prim_loc;
			clone.f_Rd041a_008 = f_Rd041a_008;
			clone.f_Im_syncstatus = f_Im_syncstatus;
			clone.f_Im_mod_user = f_Im_mod_user;
			clone.f_Im_mod_date = f_Im_mod_date;
			clone.f_Im_mod_time = f_Im_mod_time;
			clone.f_Im_cre_user = f_Im_cre_user;
			clone.f_Im_cre_date = f_Im_cre_date;
			clone.f_Im_cre_time = f_Im_cre_time;
			clone.f_Rd041a_009 = f_Rd041a_009;
			// m_changed is not copied, so the clone of a modified record reports Changed as false.
			return clone;
		}

		/// <summary>
		/// This is an overload, not an override of object.Equals(object), and GetHashCode is not
		/// overridden. Calls through an object-typed reference therefore reach the inherited
		/// reference comparison instead of this method.
		/// </summary>
		public bool Equals( Itmmasa str)
		{
			// The flag only ever becomes false immediately before a return. The method therefore
			// answers at the first differing field, checking in declaration order.
			bool IsEqual = true;
			// If str is null, or this object's Itemno is null, this first comparison throws a
			// NullReferenceException. The same applies to each later string compared with Equals.
			if (!Itemno.Equals(str.Itemno)){ IsEqual = false; return IsEqual;}
			if (!Prdcat.Equals(str.Prdcat)){ IsEqual = false; return IsEqual;}
			if (!Prcode.Equals(str.Prcode)){ IsEqual = false; return IsEqual;}
			if (!Suplcd.Equals(str.Suplcd)){ IsEqual = false; return IsEqual;}
			if (!Descr.Equals(str.Descr)){ IsEqual = false; return IsEqual;}
			if (!Usrdef.Equals(str.Usrdef)){ IsEqual = false; return IsEqual;}
			// Decimal != compares numeric value, so 1.5m and 1.50m count as equal here even though
			// their scales differ.
			if (Lstcst != str.Lstcst){ IsEqual = false; return IsEqual;}
			if (Avgcst != str.Avgcst){ IsEqual = false; return IsEqual;}
			if (!Priccd1.Equals(str.Priccd1)){ IsEqual = false; return IsEqual;}
			if (!Priccd2.Equals(str.Priccd2)){ IsEqual = false; return IsEqual;}
			if (!Priccd3.Equals(str.Priccd3)){ IsEqual = false; return IsEqual;}
			if (!Priccd4.Equals(str.Priccd4)){ IsEqual = false; return IsEqual;}
			if (!Priccd5.Equals(str.Priccd5)){ IsEqual = false; return IsEqual;}
			if (!Priccd6.Equals(str.Priccd6)){ IsEqual = false; return IsEqual;}
			if (!Priccd7.Equals(str.Priccd7)){ IsEqual = false; return IsEqual;}
			if (!Priccd8.Equals(str.Priccd8)){ IsEqual = false; return IsEqual;}
			// Int fields are compared with != and need exact equality.
			if (Qtybrk1 != str.Qtybrk1){ IsEqual = false; return IsEqual;}
			if (Qtybrk2 != str.Qtybrk2){ IsEqual = false; return IsEqual;}
			if (Qtybrk3 != str.Qtybrk3){ IsEqual = false; return IsEqual;}
			if (Price11 != str.Price11){ IsEqual = false; return IsEqual;}
			if (Price21 != str.Price21){ IsEqual = false; return IsEqual;}
			if (Price31 != str.Price31){ IsEqual = false; return IsEqual;}
			if (Price12 != str.Price12){ IsEqual = false; return IsEqual;}
			if (Price22 != str.Price22){ IsEqual = false; return IsEqual;}
			if (Price32 != str.Price32){ IsEqual = false; return IsEqual;}
			if (Price13 != str.Price13){ IsEqual = false; return IsEqual;}
			if (Price23 != str.Price23){ IsEqual = false; return IsEqual;}
			if (Price33 != str.Price33){ IsEqual = false; return IsEqual;}
			if (Price14 != str.Price14){ IsEqual = false; return IsEqual;}
			if (Price24 != str.Price24){ IsEqual = false; return IsEqual;}
			if (Price34 != str.Price34){ IsEqual = false; return IsEqual;}
			if (Price15 != str.Price15){ IsEqual = false; return IsEqual;}
			if (Price25 != str.Price25){ IsEqual = false; return IsEqual;}
			if (Price35 != str.Price35){ IsEqual = false; return IsEqual;}
			if (Price16 != str.Price16){ IsEqual = false; return IsEqual;}
			if (Price26 != str.Price26){ IsEqual = false; return IsEqual;}
			if (Price36 != str.Price36){ IsEqual = false; return IsEqual;}
			if (Price17 != str.Price17){ IsEqual = false; return IsEqual;}
			if (Price27 != str.Price27){ IsEqual = false; return IsEqual;}
			if (Price37 != str.Price37){ IsEqual = false; return IsEqual;}
			if (Price18 != str.Price18){ IsEqual = false; return IsEqual;}
			if (Price28 != str.Price28){ IsEqual = false; return IsEqual;}
			if (Price38 != str.Price38){ IsEqual = false; return IsEqual;}
			if (!Loc_1.Equals(str.Loc_1)){ IsEqual = false; return IsEqual;}
			if (!Loc_2.Equals(str.Loc_2)){ IsEqual = false; return IsEqual;}
			if (!Loc_3.Equals(str.Loc_3)){ IsEqual = false; return IsEqual;}
			if (!Loc_4.Equals(str.Loc_4)){ IsEqual = false; return IsEqual;}
			if (Qtyonh_1 != str.Qtyonh_1){ IsEqual = false; return IsEqual;}
			if (Qtyonh_2 != str.Qtyonh_2){ IsEqual = false; return IsEqual;}
			if (Qtyonh_3 != str.Qtyonh_3){ IsEqual = false; return IsEqual;}
			if (Qtyonh_4 != str.Qtyonh_4){ IsEqual = false; return IsEqual;}
			if (Qtycom_1 != str.Qtycom_1){ IsEqual = false; return IsEqual;}
			if (Qtycom_2 != str.Qtycom_2){ IsEqual = false; return IsEqual;}
			if (Qtycom_3 != str.Qtycom_3){ IsEqual = false; return IsEqual;}
			if (Qtycom_4 != str.Qtycom_4){ IsEqual = false; return IsEqual;}
			if (Qtyono_1 != str.Qtyono_1){ IsEqual = false; return IsEqual;}
			if (Qtyono_2 != str.Qtyono_2){ IsEqual = false; return IsEqual;}
			if (Qtyono_3 != str.Qtyono_3){ IsEqual = false; return IsEqual;}
			if (Qtyono_4 != str.Qtyono_4){ IsEqual = false; return IsEqual;}
			if (Reolvl_1 != str.Reolvl_1){ IsEqual = false; return IsEqual;}
			if (Reolvl_2 != str.Reolvl_2){ IsEqual = false; return IsEqual;}
			if (Reolvl_3 != str.Reolvl_3){ IsEqual = false; return IsEqual;}
			if (Reolvl_4 != str.Reolvl_4){ IsEqual = false; return IsEqual;}
			if (Ordupt_1 != str.Ordupt_1){ IsEqual = false; return IsEqual;}
			if (Ordupt_2 != str.Ordupt_2){ IsEqual = false; return IsEqual;}
			if (Ordupt_3 != str.Ordupt_3){ IsEqual = false; return IsEqual;}
			if (Ordupt_4 != str.Ordupt_4){ IsEqual = false; return IsEqual;}
			if (!Pikseq_1.Equals(str.Pikseq_1)){ IsEqual = false; return IsEqual;}
			if (!Pikseq_2.Equals(str.Pikseq_2)){ IsEqual = false; return IsEqual;}
			if (!Pikseq_3.Equals(str.Pikseq_3)){ IsEqual = false; return IsEqual;}
			if (!Pikseq_4.Equals(str.Pikseq_4)){ IsEqual = false; return IsEqual;}
			if (Recmin != str.Recmin){ IsEqual = false; return IsEqual;}
			if (Eoq != str.Eoq){ IsEqual = false; return IsEqual;}
			if (Avguse != str.Avguse){ IsEqual = false; return IsEqual;}
			if (Usewgt != str.Usewgt){ IsEqual = false; return IsEqual;}
			if (Safstk != str.Safstk){ IsEqual = false; return IsEqual;}
			if (Saffct != str.Saffct){ IsEqual = false; return IsEqual;}
			if (Avgerr != str.Avgerr){ IsEqual = false; return IsEqual;}
			if (Sumerr != str.Sumerr){ IsEqual = false; return IsEqual;}
			if (Useflt != str.Useflt){ IsEqual = false; return IsEqual;}
			if (Leadtm != str.Leadtm){ IsEqual = false; return IsEqual;}
			if (Weight != str.Weight){ IsEqual = false; return IsEqual;}
			if (!Suofm.Equals(str.Suofm)){ IsEqual = false; return IsEqual;}
			if (!Puofm.Equals(str.Puofm)){ IsEqual = false; return IsEqual;}
			if (Psrat != str.Psrat){ IsEqual = false; return IsEqual;}
			if (Usemtd != str.Usemtd){ IsEqual = false; return IsEqual;}
			if (Useytd != str.Useytd){ IsEqual = false; return IsEqual;}
			if (Recmtd != str.Recmtd){ IsEqual = false; return IsEqual;}
			if (Recytd != str.Recytd){ IsEqual = false; return IsEqual;}
			if (Qtymtd != str.Qtymtd){ IsEqual = false; return IsEqual;}
			if (Qtyytd != str.Qtyytd){ IsEqual = false; return IsEqual;}
			if (Slsmtd != str.Slsmtd){ IsEqual = false; return IsEqual;}
			if (Slsytd != str.Slsytd){ IsEqual = false; return IsEqual;}
			if (Cstmtd != str.Cstmtd){ IsEqual = false; return IsEqual;}
			if (Cstytd != str.Cstytd){ IsEqual = false; return IsEqual;}
			if (Bocode != str.Bocode){ IsEqual = false; return IsEqual;}
			if (!Taxcd.Equals(str.Taxcd)){ IsEqual = false; return IsEqual;}
			if (Ssflag != str.Ssflag){ IsEqual = false; return IsEqual;}
			if (!Exflag.Equals(str.Exflag)){ IsEqual = false; return IsEqual;}
			if (!Rd041a_001.Equals(str.Rd041a_001)){ IsEqual = false; return IsEqual;}
			if (!Costct.Equals(str.Costct)){ IsEqual = false; return IsEqual;}
			if (!Usrnum.Equals(str.Usrnum)){ IsEqual = false; return IsEqual;}
			if (Israt != str.Israt){ IsEqual = false; return IsEqual;}
			if (Minord != str.Minord){ IsEqual = false; return IsEqual;}
			if (!Edgcde.Equals(str.Edgcde)){ IsEqual = false; return IsEqual;}
			if (!Rd041a_002.Equals(str.Rd041a_002)){ IsEqual = false; return IsEqual;}
			if (Onhseq != str.Onhseq){ IsEqual = false; return IsEqual;}
			if (!Rd041a_003.Equals(str.Rd041a_003)){ IsEqual = false; return IsEqual;}
			if (!Altdesc.Equals(str.Altdesc)){ IsEqual = false; return IsEqual;}
			if (!Edesc.Equals(str.Edesc)){ IsEqual = false; return IsEqual;}
			if (Dedisc != str.Dedisc){ IsEqual = false; return IsEqual;}
			if (!Txcsel.Equals(str.Txcsel)){ IsEqual = false; return IsEqual;}
			if (!Usrtbl.Equals(str.Usrtbl)){ IsEqual = false; return IsEqual;}
			if (Ordmlt != str.Ordmlt){ IsEqual = false; return IsEqual;}
			if (!Obsflg.Equals(str.Obsflg)){ IsEqual = false; return IsEqual;}
			if (!Stoked.Equals(str.Stoked)){ IsEqual = false; return IsEqual;}
			if (!Cntrld.Equals(str.Cntrld)){ IsEqual = false; return IsEqual;}
			if (!Prchcd.Equals(str.Prchcd)){ IsEqual = false; return IsEqual;}
			if (!Invcls.Equals(str.Invcls)){ IsEqual = false; return IsEqual;}
			if (Cyctcd != str.Cyctcd){ IsEqual = false; return IsEqual;}
			// Lstcnt is compared with the string != operator. That operator also compares by value
			// but accepts null on either side, unlike the Equals calls used for the other strings.
			if (Lstcnt != str.Lstcnt){ IsEqual = false; return IsEqual;}
			if (!Comcod.Equals(str.Comcod)){ IsEqual = false; return IsEqual;}
			if (Llcode != str.Llcode){ IsEqual = false; return IsEqual;}
			if (!Buyer.Equals(str.Buyer)){ IsEqual = false; return IsEqual;}
			if (!Drwnum.Equals(str.Drwnum)){ IsEqual = false; return IsEqual;}
			if (!Drwrev.Equals(str.Drwrev)){ IsEqual = false; return IsEqual;}
			if (!Rterel.Equals(str.Rterel)){ IsEqual = false; return IsEqual;}
			if (!Rterev.Equals(str.Rterev)){ IsEqual = false; return IsEqual;}
			if (!Rtenum.Equals(str.Rtenum)){ IsEqual = false; return IsEqual;}
			if (!Mfgloc.Equals(str.Mfgloc)){ IsEqual = false; return IsEqual;}
			if (!Ordpol.Equals(str.Ordpol)){ IsEqual = false; return IsEqual;}
			if (!Rd041a_004.Equals(str.Rd041a_004)){ IsEqual = false; return IsEqual;}
			if (Tgtmgn != str.Tgtmgn){ IsEqual = false; return IsEqual;}
			if (!Prcmth.Equals(str.Prcmth)){ IsEqual = false; return IsEqual;}
			if (Plnlt != str.Plnlt){ IsEqual = false; return IsEqual;}
			if (Plnmlt != str.Plnmlt){ IsEqual = false; return IsEqual;}
			if (!Rd041a_005.Equals(str.Rd041a_005)){ IsEqual = false; return IsEqual;}
			if (Dimlen != str.Dimlen){ IsEqual = false; return IsEqual;}
			if (Dimwid != str.Dimwid){ IsEqual = false; return IsEqual;}
			if (Dimthk != str.Dimthk){ IsEqual = false; return IsEqual;}
			if (!Rd041a_006.Equals(str.Rd041a_006)){ IsEqual = false; return IsEqual;}
			if (!Prddpt.Equals(str.Prddpt)){ IsEqual = false; return IsEqual;}
			if (!Vendor.Equals(str.Vendor)){ IsEqual = false; return IsEqual;}
			if (!Glacct.Equals(str.Glacct)){ IsEqual = false; return IsEqual;}
			if (!Im_binctype.Equals(str.Im_binctype)){ IsEqual = false; return IsEqual;}
			if (!Im_prdisopt.Equals(str.Im_prdisopt)){ IsEqual = false; return IsEqual;}
			if (!Im_lc_curncy.Equals(str.Im_lc_curncy)){ IsEqual = false; return IsEqual;}
			if (!Im_currency.Equals(str.Im_currency)){ IsEqual = false; return IsEqual;}
			if (Im_eomavg != str.Im_eomavg){ IsEqual = false; return IsEqual;}
			if (Im_eomqty != str.Im_eomqty){ IsEqual = false; return IsEqual;}
			if (!Im_ext.Equals(str.Im_ext)){ IsEqual = false; return IsEqual;}
			if (Im_buyprc != str.Im_buyprc){ IsEqual = false; return IsEqual;}
			if (Im_rrp != str.Im_rrp){ IsEqual = false; return IsEqual;}
			if (!Im_sell_curr.Equals(str.Im_sell_curr)){ IsEqual = false; return IsEqual;}
			if (!Im_imp_userid.Equals(str.Im_imp_userid)){ IsEqual = false; return IsEqual;}
			// DateTime != compares tick counts only, so two timestamps that differ only in Kind
			// are treated as equal.
			if (Im_imp_etsdate != str.Im_imp_etsdate){ IsEqual = false; return IsEqual;}
			if (Im_imp_etstime != str.Im_imp_etstime){ IsEqual = false; return IsEqual;}
			if (!Rd041a_007.Equals(str.Rd041a_007)){ IsEqual = false; return IsEqual;}
			if (Im_modify_date != str.Im_modify_date){ IsEqual = false; return IsEqual;}
			if (!Im_drwnum.Equals(str.Im_drwnum)){ IsEqual = false; return IsEqual;}
			if (Im_pieces_per_unit != str.Im_pieces_per_unit){ IsEqual = false; return IsEqual;}
			if (Im_units_per_box != str.Im_units_per_box){ IsEqual = false; return IsEqual;}
			if (Im_warperm != str.Im_warperm){ IsEqual = false; return IsEqual;}
			if (!Im_updprc.Equals(str.Im_updprc)){ IsEqual = false; return IsEqual;}
			if (!Im_prim_loc.Equals(str.Im_prim_loc)){ IsEqual = false; return IsEqual;}
			if (!Rd041a_008.Equals(str.Rd041a_008)){ IsEqual = false; return IsEqual;}
			if (!Im_syncstatus.Equals(str.Im_syncstatus)){ IsEqual = false; return IsEqual;}
			if (!Im_mod_user.Equals(str.Im_mod_user)){ IsEqual = false; return IsEqual;}
			if (Im_mod_date != str.Im_mod_date){ IsEqual = false; return IsEqual;}
			if (Im_mod_time != str.Im_mod_time){ IsEqual = false; return IsEqual;}
			if (!Im_cre_user.Equals(str.Im_cre_user)){ IsEqual = false; return IsEqual;}
			if (Im_cre_date != str.Im_cre_date){ IsEqual = false; return IsEqual;}
			if (Im_cre_time != str.Im_cre_time){ IsEqual = false; return IsEqual;}
			if (!Rd041a_009.Equals(str.Rd041a_009)){ IsEqual = false; return IsEqual;}
			// m_changed takes no part in the comparison, so a changed record and an unchanged
			// record with the same data compare equal.
			return IsEqual;
		}

		#region Public Methods

			/// <summary>
			/// Encodes the record as a header, a length, the payload and a terminator. Field order
			/// and descriptor indexes must match wireToStruct.
			/// </summary>
			public string structToWire( )
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				// The header is a fixed literal. It holds 174 (the number of fields sent below)
				// and 1200 (the size from the class attribute), and neither number is computed, so
				// adding a field means editing this text as well.
				sb.Append("ST[174]1200%");
				// The payload is built in its own buffer so that its length is known before it is
				// written after the header.
				System.Text.StringBuilder temp = new System.Text.StringBuilder();
				// Each call pairs a field with the descriptor at the same index. The overload of
				// fieldToWire is chosen by the static type of the field: string, decimal, int or
				// DateTime.
				temp.Append( XFProtocol.fieldToWire( f_Itemno, fieldAttributes[0] ) );
				temp.Append( XFProtocol.fieldToWire( f_Prdcat, fieldAttributes[1] ) );
				temp.Append( XFProtocol.fieldToWire( f_Prcode, fieldAttributes[2] ) );
				temp.Append( XFProtocol.fieldToWire( f_Suplcd, fieldAttributes[3] ) );
				temp.Append( XFProtocol.fieldToWire( f_Descr, fieldAttributes[4] ) );
				temp.Append( XFProtocol.fieldToWire( f_Usrdef, fieldAttributes[5] ) );
				temp.Append( XFProtocol.fieldToWire( f_Lstcst, fieldAttributes[6] ) );
				temp.Append( XFProtocol.fieldToWire( f_Avgcst, fieldAttributes[7] ) );
				temp.Append( XFProtocol.fieldToWire( f_Priccd1, fieldAttributes[8] ) );
				temp.Append( XFProtocol.fieldToWire( f_Priccd2, fieldAttributes[9] ) );
				temp.Append( XFProtocol.fieldToWire( f_Priccd3, fieldAttributes[10] ) );
				temp.Append( XFProtocol.fieldToWire( f_Priccd4, fieldAttributes[11] ) );
				temp.Append( XFProtocol.fieldToWire( f_Priccd5, fieldAttributes[12] ) );
				temp.Append( XFProtocol.fieldToWire( f_Priccd6, fieldAttributes[13] ) );
				temp.Append( XFProtocol.fieldToWire( f_Priccd7, fieldAttributes[14] ) );
				temp.Append( XFProtocol.fieldToWire( f_Priccd8, fieldAttributes[15] ) );
				// Int fields go through the int overload with their single-number DECIMAL
				// descriptor.
				temp.Append( XFProtocol.fieldToWire( f_Qtybrk1, fieldAttributes[16] ) );
				temp.Append( XFProtocol.fieldToWire( f_Qtybrk2, fieldAttributes[17] ) );
				temp.Append( XFProtocol.fieldToWire( f_Qtybrk3, fieldAttributes[18] ) );
				temp.Append( XFProtocol.fieldToWire( f_Price11, fieldAttributes[19] ) );
				temp.Append( XFProtocol.fieldToWire( f_Price21, fieldAttributes[20] ) );
				temp.Append( XFProtocol.fieldToWire( f_Price31, fieldAttributes[21] ) );
				temp.Append( XFProtocol.fieldToWire( f_Price12, fieldAttributes[22] ) );
				temp.Append( XFProtocol.fieldToWire( f_Price22, fieldAttributes[23] ) );
				temp.Append( XFProtocol.fieldToWire( f_Price32, fieldAttributes[24] ) );
				temp.Append( XFProtocol.fieldToWire( f_Price13, fieldAttributes[25] ) );
				temp.Append( XFProtocol.fieldToWire( f_Price23, fieldAttributes[26] ) );
				temp.Append( XFProtocol.fieldToWire( f_Price33, fieldAttributes[27] ) );
				temp.Append( XFProtocol.fieldToWire( f_Price14, fieldAttributes[28] ) );
				temp.Append( XFProtocol.fieldToWire( f_Price24, fieldAttributes[29] ) );
				temp.Append( XFProtocol.fieldToWire( f_Price34, fieldAttributes[30] ) );
				temp.Append( XFProtocol.fieldToWire( f_Price15, fieldAttributes[31] ) );
				temp.Append( XFProtocol.fieldToWire( f_Price25, fieldAttributes[32] ) );
				temp.Append( XFProtocol.fieldToWire( f_Price35, fieldAttributes[33] ) );
				temp.Append( XFProtocol.fieldToWire( f_Price16, fieldAttributes[34] ) );
				temp.Append( XFProtocol.fieldToWire( f_Price26, fieldAttributes[35] ) );
				temp.Append( XFProtocol.fieldToWire( f_Price36, fieldAttributes[36] ) );
				temp.Append( XFProtocol.fieldToWire( f_Price17, fieldAttributes[37] ) );
				temp.Append( XFProtocol.fieldToWire( f_Price27, fieldAttributes[38] ) );
				temp.Append( XFProtocol.fieldToWire( f_Price37, fieldAttributes[39] ) );
				temp.Append( XFProtocol.fieldToWire( f_Price18, fieldAttributes[40] ) );
				temp.Append( XFProtocol.fieldToWire( f_Price28, fieldAttributes[41] ) );
				temp.Append( XFProtocol.fieldToWire( f_Price38, fieldAttributes[42] ) );
				temp.Append( XFProtocol.fieldToWire( f_Loc_1, fieldAttributes[43] ) );
				temp.Append( XFProtocol.fieldToWire( f_Loc_2, fieldAttributes[44] ) );
				temp.Append( XFProtocol.fieldToWire( f_Loc_3, fieldAttributes[45] ) );
				temp.Append( XFProtocol.fieldToWire( f_Loc_4, fieldAttributes[46] ) );
				temp.Append( XFProtocol.fieldToWire( f_Qtyonh_1, fieldAttributes[47] ) );
				temp.Append( XFProtocol.fieldToWire( f_Qtyonh_2, fieldAttributes[48] ) );
				temp.Append( XFProtocol.fieldToWire( f_Qtyonh_3, fieldAttributes[49] ) );
				temp.Append( XFProtocol.fieldToWire( f_Qtyonh_4, fieldAttributes[50] ) );
				temp.Append( XFProtocol.fieldToWire( f_Qtycom_1, fieldAttributes[51] ) );
				temp.Append( XFProtocol.fieldToWire( f_Qtycom_2, fieldAttributes[52] ) );
				temp.Append( XFProtocol.fieldToWire( f_Qtycom_3, fieldAttributes[53] ) );
				temp.Append( XFProtocol.fieldToWire( f_Qtycom_4, fieldAttributes[54] ) );
				temp.Append( XFProtocol.fieldToWire( f_Qtyono_1, fieldAttributes[55] ) );
				temp.Append( XFProtocol.fieldToWire( f_Qtyono_2, fieldAttributes[56] ) );
				temp.Append( XFProtocol.fieldToWire( f_Qtyono_3, fieldAttributes[57] ) );
				temp.Append( XFProtocol.fieldToWire( f_Qtyono_4, fieldAttributes[58] ) );
				temp.Append( XFProtocol.fieldToWire( f_Reolvl_1, fieldAttributes[59] ) );
				temp.Append( XFProtocol.fieldToWire( f_Reolvl_2, fieldAttributes[60] ) );
				temp.Append( XFProtocol.fieldToWire( f_Reolvl_3, fieldAttributes[61] ) );
				temp.Append( XFProtocol.fieldToWire( f_Reolvl_4, fieldAttributes[62] ) );
				temp.Append( XFProtocol.fieldToWire( f_Ordupt_1, fieldAttributes[63] ) );
				temp.Append( XFProtocol.fieldToWire( f_Ordupt_2, fieldAttributes[64] ) );
				temp.Append( XFProtocol.fieldToWire( f_Ordupt_3, fieldAttributes[65] ) );
				temp.Append( XFProtocol.fieldToWire( f_Ordupt_4, fieldAttributes[66] ) );
				temp.Append( XFProtocol.fieldToWire( f_Pikseq_1, fieldAttributes[67] ) );
				temp.Append( XFProtocol.fieldToWire( f_Pikseq_2, fieldAttributes[68] ) );
				temp.Append( XFProtocol.fieldToWire( f_Pikseq_3, fieldAttributes[69] ) );
				temp.Append( XFProtocol.fieldToWire( f_Pikseq_4, fieldAttributes[70] ) );
				temp.Append( XFProtocol.fieldToWire( f_Recmin, fieldAttributes[71] ) );
				temp.Append( XFProtocol.fieldToWire( f_Eoq, fieldAttributes[72] ) );
				temp.Append( XFProtocol.fieldToWire( f_Avguse, fieldAttributes[73] ) );
				temp.Append( XFProtocol.fieldToWire( f_Usewgt, fieldAttributes[74] ) );
				temp.Append( XFProtocol.fieldToWire( f_Safstk, fieldAttributes[75] ) );
				temp.Append( XFProtocol.fieldToWire( f_Saffct, fieldAttributes[76] ) );
				temp.Append( XFProtocol.fieldToWire( f_Avgerr, fieldAttributes[77] ) );
				temp.Append( XFProtocol.fieldToWire( f_Sumerr, fieldAttributes[78] ) );
				temp.Append( XFProtocol.fieldToWire( f_Useflt, fieldAttributes[79] ) );
				temp.Append( XFProtocol.fieldToWire( f_Leadtm, fieldAttributes[80] ) );
				temp.Append( XFProtocol.fieldToWire( f_Weight, fieldAttributes[81] ) );
				temp.Append( XFProtocol.fieldToWire( f_Suofm, fieldAttributes[82] ) );
				temp.Append( XFProtocol.fieldToWire( f_Puofm, fieldAttributes[83] ) );
				temp.Append( XFProtocol.fieldToWire( f_Psrat, fieldAttributes[84] ) );
				temp.Append( XFProtocol.fieldToWire( f_Usemtd, fieldAttributes[85] ) );
				temp.Append( XFProtocol.fieldToWire( f_Useytd, fieldAttributes[86] ) );
				temp.Append( XFProtocol.fieldToWire( f_Recmtd, fieldAttributes[87] ) );
				temp.Append( XFProtocol.fieldToWire( f_Recytd, fieldAttributes[88] ) );
				temp.Append( XFProtocol.fieldToWire( f_Qtymtd, fieldAttributes[89] ) );
				temp.Append( XFProtocol.fieldToWire( f_Qtyytd, fieldAttributes[90] ) );
				temp.Append( XFProtocol.fieldToWire( f_Slsmtd, fieldAttributes[91] ) );
				temp.Append( XFProtocol.fieldToWire( f_Slsytd, fieldAttributes[92] ) );
				temp.Append( XFProtocol.fieldToWire( f_Cstmtd, fieldAttributes[93] ) );
				temp.Append( XFProtocol.fieldToWire( f_Cstytd, fieldAttributes[94] ) );
				temp.Append( XFProtocol.fieldToWire( f_Bocode, fieldAttributes[95] ) );
				temp.Append( XFProtocol.fieldToWire( f_Taxcd, fieldAttributes[96] ) );
				temp.Append( XFProtocol.fieldToWire( f_Ssflag, fieldAttributes[97] ) );
				temp.Append( XFProtocol.fieldToWire( f_Exflag, fieldAttributes[98] ) );
				temp.Append( XFProtocol.fieldToWire( f_Rd041a_001, fieldAttributes[99] ) );
				temp.Append( XFProtocol.fieldToWire( f_Costct, fieldAttributes[100] ) );
				temp.Append( XFProtocol.fieldToWire( f_Usrnum, fieldAttributes[101] ) );
				temp.Append( XFProtocol.fieldToWire( f_Israt, fieldAttributes[102] ) );
				temp.Append( XFProtocol.fieldToWire( f_Minord, fieldAttributes[103] ) );
				temp.Append( XFProtocol.fieldToWire( f_Edgcde, fieldAttributes[104] ) );
				temp.Append( XFProtocol.fieldToWire( f_Rd041a_002, fieldAttributes[105] ) );
				temp.Append( XFProtocol.fieldToWire( f_Onhseq, fieldAttributes[106] ) );
				temp.Append( XFProtocol.fieldToWire( f_Rd041a_003, fieldAttributes[107] ) );
				temp.Append( XFProtocol.fieldToWire( f_Altdesc, fieldAttributes[108] ) );
				temp.Append( XFProtocol.fieldToWire( f_Edesc, fieldAttributes[109] ) );
				temp.Append( XFProtocol.fieldToWire( f_Dedisc, fieldAttributes[110] ) );
				temp.Append( XFProtocol.fieldToWire( f_Txcsel, fieldAttributes[111] ) );
				temp.Append( XFProtocol.fieldToWire( f_Usrtbl, fieldAttributes[112] ) );
				temp.Append( XFProtocol.fieldToWire( f_Ordmlt, fieldAttributes[113] ) );
				temp.Append( XFProtocol.fieldToWire( f_Obsflg, fieldAttributes[114] ) );
				temp.Append( XFProtocol.fieldToWire( f_Stoked, fieldAttributes[115] ) );
				temp.Append( XFProtocol.fieldToWire( f_Cntrld, fieldAttributes[116] ) );
				temp.Append( XFProtocol.fieldToWire( f_Prchcd, fieldAttributes[117] ) );
				temp.Append( XFProtocol.fieldToWire( f_Invcls, fieldAttributes[118] ) );
				temp.Append( XFProtocol.fieldToWire( f_Cyctcd, fieldAttributes[119] ) );
				// Lstcnt goes through the string overload, carrying the DATE 6 descriptor at index
				// 120.
				temp.Append( XFProtocol.fieldToWire( f_Lstcnt, fieldAttributes[120] ) );
				temp.Append( XFProtocol.fieldToWire( f_Comcod, fieldAttributes[121] ) );
				temp.Append( XFProtocol.fieldToWire( f_Llcode, fieldAttributes[122] ) );
				temp.Append( XFProtocol.fieldToWire( f_Buyer, fieldAttributes[123] ) );
				temp.Append( XFProtocol.fieldToWire( f_Drwnum, fieldAttributes[124] ) );
				temp.Append( XFProtocol.fieldToWire( f_Drwrev, fieldAttributes[125] ) );
				temp.Append( XFProtocol.fieldToWire( f_Rterel, fieldAttributes[126] ) );
				temp.Append( XFProtocol.fieldToWire( f_Rterev, fieldAttributes[127] ) );
				temp.Append( XFProtocol.fieldToWire( f_Rtenum, fieldAttributes[128] ) );
				temp.Append( XFProtocol.fieldToWire( f_Mfgloc, fieldAttributes[129] ) );
				temp.Append( XFProtocol.fieldToWire( f_Ordpol, fieldAttributes[130] ) );
				temp.Append( XFProtocol.fieldToWire( f_Rd041a_004, fieldAttributes[131] ) );
				temp.Append( XFProtocol.fieldToWire( f_Tgtmgn, fieldAttributes[132] ) );
				temp.Append( XFProtocol.fieldToWire( f_Prcmth, fieldAttributes[133] ) );
				temp.Append( XFProtocol.fieldToWire( f_Plnlt, fieldAttributes[134] ) );
				temp.Append( XFProtocol.fieldToWire( f_Plnmlt, fieldAttributes[135] ) );
				temp.Append( XFProtocol.fieldToWire( f_Rd041a_005, fieldAttributes[136] ) );
				temp.Append( XFProtocol.fieldToWire( f_Dimlen, fieldAttributes[137] ) );
				temp.Append( XFProtocol.fieldToWire( f_Dimwid, fieldAttributes[138] ) );
				temp.Append( XFProtocol.fieldToWire( f_Dimthk, fieldAttributes[139] ) );
				temp.Append( XFProtocol.fieldToWire( f_Rd041a_006, fieldAttributes[140] ) );
				temp.Append( XFProtocol.fieldToWire( f_Prddpt, fieldAttributes[141] ) );
				temp.Append( XFProtocol.fieldToWire( f_Vendor, fieldAttributes[142] ) );
				temp.Append( XFProtocol.fieldToWire( f_Glacct, fieldAttributes[143] ) );
				temp.Append( XFProtocol.fieldToWire( f_Im_binctype, fieldAttributes[144] ) );
				temp.Append( XFProtocol.fieldToWire( f_Im_prdisopt, fieldAttributes[145] ) );
				temp.Append( XFProtocol.fieldToWire( f_Im_lc_curncy, fieldAttributes[146] ) );
				temp.Append( XFProtocol.fieldToWire( f_Im_currency, fieldAttributes[147] ) );
				temp.Append( XFProtocol.fieldToWire( f_Im_eomavg, fieldAttributes[148] ) );
				temp.Append( XFProtocol.fieldToWire( f_Im_eomqty, fieldAttributes[149] ) );
				temp.Append( XFProtocol.fieldToWire( f_Im_ext, fieldAttributes[150] ) );
				temp.Append( XFProtocol.fieldToWire( f_Im_buyprc, fieldAttributes[151] ) );
				temp.Append( XFProtocol.fieldToWire( f_Im_rrp, fieldAttributes[152] ) );
				temp.Append( XFProtocol.fieldToWire( f_Im_sell_curr, fieldAttributes[153] ) );
				temp.Append( XFProtocol.fieldToWire( f_Im_imp_userid, fieldAttributes[154] ) );
				// The DateTime fields are sent with their TIMESTAMP descriptors at 155, 168 and
				// 171.
				temp.Append( XFProtocol.fieldToWire( f_Im_imp_etsdate, fieldAttributes[155] ) );
				temp.Append( XFProtocol.fieldToWire( f_Im_imp_etstime, fieldAttributes[156] ) );
				temp.Append( XFProtocol.fieldToWire( f_Rd041a_007, fieldAttributes[157] ) );
				temp.Append( XFProtocol.fieldToWire( f_Im_modify_date, fieldAttributes[158] ) );
				temp.Append( XFProtocol.fieldToWire( f_Im_drwnum, fieldAttributes[159] ) );
				temp.Append( XFProtocol.fieldToWire( f_Im_pieces_per_unit, fieldAttributes[160] ) );
				temp.Append( XFProtocol.fieldToWire( f_Im_units_per_box, fieldAttributes[161] ) );
				temp.Append( XFProtocol.fieldToWire( f_Im_warperm, fieldAttributes[162] ) );
				temp.Append( XFProtocol.fieldToWire( f_Im_updprc, fieldAttributes[163] ) );
				temp.Append( XFProtocol.fieldToWire( f_Im_prim_loc, fieldAttributes[164] ) );
				temp.Append( XFProtocol.fieldToWire( f_Rd041a_008, fieldAttributes[165] ) );
				temp.Append( XFProtocol.fieldToWire( f_Im_syncstatus, fieldAttributes[166] ) );
				temp.Append( XFProtocol.fieldToWire( f_Im_mod_user, fieldAttributes[167] ) );
				temp.Append( XFProtocol.fieldToWire( f_Im_mod_date, fieldAttributes[168] ) );
				temp.Append( XFProtocol.fieldToWire( f_Im_mod_time, fieldAttributes[169] ) );
				temp.Append( XFProtocol.fieldToWire( f_Im_cre_user, fieldAttributes[170] ) );
				temp.Append( XFProtocol.fieldToWire( f_Im_cre_date, fieldAttributes[171] ) );
				temp.Append( XFProtocol.fieldToWire( f_Im_cre_time, fieldAttributes[172] ) );
				// This is the last field, at index 173.
				temp.Append( XFProtocol.fieldToWire( f_Rd041a_009, fieldAttributes[173] ) );
				// The caret is appended inside the payload, so it is counted in the length written
				// next.
				temp.Append( "^");
				// The result is length, '#', payload and ';'. For example, field texts totalling
				// 1230 characters make temp 1231 long with the caret, giving ST[174]1200%1231#…^;.
				// StringBuilder.Length counts UTF-16 characters, not bytes.
				sb.Append(temp.Length+"#"+temp.ToString()+";");
				return sb.ToString();
			}

			/// <summary>
			/// Fills all 174 fields from reply in declaration order. The calls pass no index, so
			/// the order of these lines alone decides which value lands in which field. The fields
			/// are written directly and m_changed is untouched. If a read throws, the fields before
			/// it already hold new values and the later ones keep their old values.
			/// </summary>
			public void wireToStruct(SynMessage reply)
			{
				// The first read goes to Itemno, matching descriptor 0 in structToWire.
				f_Itemno = XFProtocol.wireTostring( reply );
				f_Prdcat = XFProtocol.wireTostring( reply );
				f_Prcode = XFProtocol.wireTostring( reply );
				f_Suplcd = XFProtocol.wireTostring( reply );
				f_Descr = XFProtocol.wireTostring( reply );
				f_Usrdef = XFProtocol.wireTostring( reply );
				f_Lstcst = XFProtocol.wireTodecimal( reply );
				f_Avgcst = XFProtocol.wireTodecimal( reply );
				f_Priccd1 = XFProtocol.wireTostring( reply );
				f_Priccd2 = XFProtocol.wireTostring( reply );
				f_Priccd3 = XFProtocol.wireTostring( reply );
				f_Priccd4 = XFProtocol.wireTostring( reply );
				f_Priccd5 = XFProtocol.wireTostring( reply );
				f_Priccd6 = XFProtocol.wireTostring( reply );
				f_Priccd7 = XFProtocol.wireTostring( reply );
				f_Priccd8 = XFProtocol.wireTostring( reply );
				// Int fields are read with wireToint, in the same positions where structToWire
				// used the int overload.
				f_Qtybrk1 = XFProtocol.wireToint( reply );
				f_Qtybrk2 = XFProtocol.wireToint( reply );
				f_Qtybrk3 = XFProtocol.wireToint( reply );
				f_Price11 = XFProtocol.wireTodecimal( reply );
				f_Price21 = XFProtocol.wireTodecimal( reply );
				f_Price31 = XFProtocol.wireTodecimal( reply );
				f_Price12 = XFProtocol.wireTodecimal( reply );
				f_Price22 = XFProtocol.wireTodecimal( reply );
				f_Price32 = XFProtocol.wireTodecimal( reply );
				f_Price13 = XFProtocol.wireTodecimal( reply );
				f_Price23 = XFProtocol.wireTodecimal( reply );
				f_Price33 = XFProtocol.wireTodecimal( reply );
				f_Price14 = XFProtocol.wireTodecimal( reply );
				f_Price24 = XFProtocol.wireTodecimal( reply );
				f_Price34 = XFProtocol.wireTodecimal( reply );
				f_Price15 = XFProtocol.wireTodecimal( reply );
				f_Price25 = XFProtocol.wireTodecimal( reply );
				f_Price35 = XFProtocol.wireTodecimal( reply );
				f_Price16 = XFProtocol.wireTodecimal( reply );
				f_Price26 = XFProtocol.wireTodecimal( reply );
				f_Price36 = XFProtocol.wireTodecimal( reply );
				f_Price17 = XFProtocol.wireTodecimal( reply );
				f_Price27 = XFProtocol.wireTodecimal( reply );
				f_Price37 = XFProtocol.wireTodecimal( reply );
				f_Price18 = XFProtocol.wireTodecimal( reply );
				f_Price28 = XFProtocol.wireTodecimal( reply );
				f_Price38 = XFProtocol.wireTodecimal( reply );
				f_Loc_1 = XFProtocol.wireTostring( reply );
				f_Loc_2 = XFProtocol.wireTostring( reply );
				f_Loc_3 = XFProtocol.wireTostring( reply );
				f_Loc_4 = XFProtocol.wireTostring( reply );
				f_Qtyonh_1 = XFProtocol.wireTodecimal( reply );
				f_Qtyonh_2 = XFProtocol.wireTodecimal( reply );
				f_Qtyonh_3 = XFProtocol.wireTodecimal( reply );
				f_Qtyonh_4 = XFProtocol.wireTodecimal( reply );
				f_Qtycom_1 = XFProtocol.wireTodecimal( reply );
				f_Qtycom_2 = XFProtocol.wireTodecimal( reply );
				f_Qtycom_3 = XFProtocol.wireTodecimal( reply );
				f_Qtycom_4 = XFProtocol.wireTodecimal( reply );
				f_Qtyono_1 = XFProtocol.wireTodecimal( reply );
				f_Qtyono_2 = XFProtocol.wireTodecimal( reply );
				f_Qtyono_3 = XFProtocol.wireTodecimal( reply );
				f_Qtyono_4 = XFProtocol.wireTodecimal( reply );
				f_Reolvl_1 = XFProtocol.wireToint( reply );
				f_Reolvl_2 = XFProtocol.wireToint( reply );
				f_Reolvl_3 = XFProtocol.wireToint( reply );
				f_Reolvl_4 = XFProtocol.wireToint( reply );
				f_Ordupt_1 = XFProtocol.wireToint( reply );
				f_Ordupt_2 = XFProtocol.wireToint( reply );
				f_Ordupt_3 = XFProtocol.wireToint( reply );
				f_Ordupt_4 = XFProtocol.wireToint( reply );
				f_Pikseq_1 = XFProtocol.wireTostring( reply );
				f_Pikseq_2 = XFProtocol.wireTostring( reply );
				f_Pikseq_3 = XFProtocol.wireTostring( reply );
				f_Pikseq_4 = XFProtocol.wireTostring( reply );
				f_Recmin = XFProtocol.wireTodecimal( reply );
				f_Eoq = XFProtocol.wireTodecimal( reply );
				f_Avguse = XFProtocol.wireTodecimal( reply );
				f_Usewgt = XFProtocol.wireToint( reply );
				f_Safstk = XFProtocol.wireTodecimal( reply );
				f_Saffct = XFProtocol.wireTodecimal( reply );
				f_Avgerr = XFProtocol.wireTodecimal( reply );
				f_Sumerr = XFProtocol.wireTodecimal( reply );
				f_Useflt = XFProtocol.wireTodecimal( reply );
				f_Leadtm = XFProtocol.wireTodecimal( reply );
				f_Weight = XFProtocol.wireTodecimal( reply );
				f_Suofm = XFProtocol.wireTostring( reply );
				f_Puofm = XFProtocol.wireTostring( reply );
				f_Psrat = XFProtocol.wireTodecimal( reply );
				f_Usemtd = XFProtocol.wireTodecimal( reply );
				f_Useytd = XFProtocol.wireTodecimal( reply );
				f_Recmtd = XFProtocol.wireTodecimal( reply );
				f_Recytd = XFProtocol.wireTodecimal( reply );
				f_Qtymtd = XFProtocol.wireTodecimal( reply );
				f_Qtyytd = XFProtocol.wireTodecimal( reply );
				f_Slsmtd = XFProtocol.wireTodecimal( reply );
				f_Slsytd = XFProtocol.wireTodecimal( reply );
				f_Cstmtd = XFProtocol.wireTodecimal( reply );
				f_Cstytd = XFProtocol.wireTodecimal( reply );
				f_Bocode = XFProtocol.wireToint( reply );
				f_Taxcd = XFProtocol.wireTostring( reply );
				f_Ssflag = XFProtocol.wireToint( reply );
				f_Exflag = XFProtocol.wireTostring( reply );
				f_Rd041a_001 = XFProtocol.wireTostring( reply );
				f_Costct = XFProtocol.wireTostring( reply );
				f_Usrnum = XFProtocol.wireTostring( reply );
				f_Israt = XFProtocol.wireTodecimal( reply );
				f_Minord = XFProtocol.wireToint( reply );
				f_Edgcde = XFProtocol.wireTostring( reply );
				f_Rd041a_002 = XFProtocol.wireTostring( reply );
				f_Onhseq = XFProtocol.wireToint( reply );
				f_Rd041a_003 = XFProtocol.wireTostring( reply );
				f_Altdesc = XFProtocol.wireTostring( reply );
				f_Edesc = XFProtocol.wireTostring( reply );
				f_Dedisc = XFProtocol.wireTodecimal( reply );
				f_Txcsel = XFProtocol.wireTostring( reply );
				f_Usrtbl = XFProtocol.wireTostring( reply );
				f_Ordmlt = XFProtocol.wireToint( reply );
				f_Obsflg = XFProtocol.wireTostring( reply );
				f_Stoked = XFProtocol.wireTostring( reply );
				f_Cntrld = XFProtocol.wireTostring( reply );
				f_Prchcd = XFProtocol.wireTostring( reply );
				f_Invcls = XFProtocol.wireTostring( reply );
				f_Cyctcd = XFProtocol.wireToint( reply );
				// Lstcnt is read as a plain string, matching its string type rather than its DATE
				// descriptor.
				f_Lstcnt = XFProtocol.wireTostring( reply );
				f_Comcod = XFProtocol.wireTostring( reply );
				f_Llcode = XFProtocol.wireToint( reply );
				f_Buyer = XFProtocol.wireTostring( reply );
				f_Drwnum = XFProtocol.wireTostring( reply );
				f_Drwrev = XFProtocol.wireTostring( reply );
				f_Rterel = XFProtocol.wireTostring( reply );
				f_Rterev = XFProtocol.wireTostring( reply );
				f_Rtenum = XFProtocol.wireTostring( reply );
				f_Mfgloc = XFProtocol.wireTostring( reply );
				f_Ordpol = XFProtocol.wireTostring( reply );
				f_Rd041a_004 = XFProtocol.wireTostring( reply );
				f_Tgtmgn = XFProtocol.wireToint( reply );
				f_Prcmth = XFProtocol.wireTostring( reply );
				f_Plnlt = XFProtocol.wireToint( reply );
				f_Plnmlt = XFProtocol.wireToint( reply );
				f_Rd041a_005 = XFProtocol.wireTostring( reply );
				f_Dimlen = XFProtocol.wireTodecimal( reply );
				f_Dimwid = XFProtocol.wireTodecimal( reply );
				f_Dimthk = XFProtocol.wireTodecimal( reply );
				f_Rd041a_006 = XFProtocol.wireTostring( reply );
				f_Prddpt = XFProtocol.wireTostring( reply );
				f_Vendor = XFProtocol.wireTostring( reply );
				f_Glacct = XFProtocol.wireTostring( reply );
				f_Im_binctype = XFProtocol.wireTostring( reply );
				f_Im_prdisopt = XFProtocol.wireTostring( reply );
				f_Im_lc_curncy = XFProtocol.wireTostring( reply );
				f_Im_currency = XFProtocol.wireTostring( reply );
				f_Im_eomavg = XFProtocol.wireTodecimal( reply );
				f_Im_eomqty = XFProtocol.wireTodecimal( reply );
				f_Im_ext = XFProtocol.wireTostring( reply );
				f_Im_buyprc = XFProtocol.wireTodecimal( reply );
				f_Im_rrp = XFProtocol.wireTodecimal( reply );
				f_Im_sell_curr = XFProtocol.wireTostring( reply );
				f_Im_imp_userid = XFProtocol.wireTostring( reply );
				// Only the DateTime reads take a descriptor. The literal index 155 must move if
				// fields are inserted before this one.
				f_Im_imp_etsdate = XFProtocol.wireToDateTime( reply, fieldAttributes[155] );
				// The int that follows the timestamp is read separately, as it was written
				// separately.
				f_Im_imp_etstime = XFProtocol.wireToint( reply );
				f_Rd041a_007 = XFProtocol.wireTostring( reply );
				// Im_modify_date is read as an int, in line with its DECIMAL 7 descriptor.
				f_Im_modify_date = XFProtocol.wireToint( reply );
				f_Im_drwnum = XFProtocol.wireTostring( reply );
				f_Im_pieces_per_unit = XFProtocol.wireTodecimal( reply );
				f_Im_units_per_box = XFProtocol.wireTodecimal( reply );
				f_Im_warperm = XFProtocol.wireToint( reply );
				f_Im_updprc = XFProtocol.wireTostring( reply );
				f_Im_prim_loc = XFProtocol.wireTostring( reply );
				f_Rd041a_008 = XFProtocol.wireTostring( reply );
				f_Im_syncstatus = XFProtocol.wireTostring( reply );
				f_Im_mod_user = XFProtocol.wireTostring( reply );
				// This is the second TIMESTAMP read, tied to the literal index 168.
				f_Im_mod_date = XFProtocol.wireToDateTime( reply, fieldAttributes[168] );
				f_Im_mod_time = XFProtocol.wireToint( reply );
				f_Im_cre_user = XFProtocol.wireTostring( reply );
				// This is the third TIMESTAMP read, tied to the literal index 171.
				f_Im_cre_date = XFProtocol.wireToDateTime( reply, fieldAttributes[171] );
				f_Im_cre_time = XFProtocol.wireToint( reply );
				// This is the last of the 174 reads, filling Rd041a_009 from the position that
				// descriptor 173 covered when encoding.
				f_Rd041a_009 = XFProtocol.wireTostring( reply );
			}

			/// <summary>
			/// Changed is read-only; the class has no setter or reset for the flag, so once a
			/// property setter changes a value it stays true for the life of the instance.
			/// </summary>
			public bool Changed
			{
				get
				{
					// This reports setter activity only. Values loaded by wireToStruct or copied
					// by Clone never make it true.
					return m_changed;
				}
			}

		#endregion
		#endregion
	}
}
