/*
 * Routes typed reads, writes, checks and option lookups for record properties to handler delegates
 * kept in per-kind tables. m_fGetValue and m_fSetValue hold value handlers, m_fChkValue holds
 * checkers, m_fGetOption holds option getters, and m_tblStrings holds display strings. Each
 * SetValue overload casts the entries for propertyKind to the delegate types that match its own
 * signature, reads the current value, raises m_flgChanged if the new value differs, then writes it
 * and returns the handler's code. CheckValue, CheckValueEx and GetOption forward to a single
 * handler, and CheckOption feeds GetOption's result into CheckingOpt. Handler exceptions come back
 * as RecPropertiesException, tagged with the overload's signature text and the property kind, and
 * most overloads also attach a value.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Runtime.InteropServices;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /**
    * CAdPropertiesの基本クラス
    *   Profile設置デクスリプタの操作に共通して必要な情報の構造体宣言と
    *   外部から呼び出すメンバの宣言
    *
    * @since 2005.06.23
    */
public partial class RecProperties {

	///
	///  SetValue - 値のセット  int propertyKind      int indexNum
	///                         int indexNum2         int itemValue
	///
	///  - 与えられた値（itemValue）で更新
	///
	///  【引数】
	///      int propertyKind   : 処理したい項目別のプロパティＩＤ
	///      int indexNum       : 指定行の番号
	///      int indexNum2      : 
	///      int itemValue      : 更新する値
	///
	///  【戻り値】
	///      プロパティメソッド：：AccessRetCode
	///
	///
	public int SetValue( int propertyKind , int indexNum , int indexNum2 ,
			int itemValue )
	{
	    // The getter's code overwrites this, and the setter's code overwrites it again. The caller
	    // therefore gets either the read failure or the setter's own result.
	    int   retVal;	///< 復帰値
	    int   oldValue;	///< 以前の値

	    retVal = (int)AcDeclare.RetCode.Ac_OK;
	    try {
	    //文字クラスごとに違うサブプログラムを呼ぶ変数。サブプログラムの引数が統一される。
		SetValInt_dIdx   setVal = (SetValInt_dIdx) m_fSetValue[propertyKind];
		// Both entries must be registered under this kind with exactly these two-index delegate
		// types. A different delegate type makes the cast throw InvalidCastException, and a null
		// entry throws NullReferenceException when invoked. The catch below wraps both cases.
		GetValInt_dIdx   getVal = (GetValInt_dIdx) m_fGetValue[propertyKind];

	    // Seeded only so the variable is definitely assigned before the ref call. A successful
	    // read replaces it.
	    oldValue = 0;
	    // The old value is read first so that the record is marked changed only on a real
	    // difference. A failed read returns its code before the setter runs, so nothing is
	    // written.
	    retVal = getVal ( indexNum , indexNum2 , ref oldValue);

	    if (retVal != (int)AcDeclare.RetCode.Ac_OK ) {
		return retVal;		//呼元に返す
	    }

	    // Plain integer comparison. Writing 7 over 7 leaves m_flgChanged as it was, because it is
	    // never cleared here, while writing 7 over 8 sets it.
	    if (oldValue != itemValue )
	    	m_flgChanged = true;	//変更有りフラグをON

	    // The flag was raised before this call, so it stays set even if the setter returns a
	    // non-OK code.
	    retVal = setVal ( indexNum , indexNum2 , itemValue );
	    }
	    catch (Exception eTemp) {
	            // The new exception carries this signature text, the kind and the value being
	            // written. The caught exception itself is not attached.
	            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::SetValue(int,int,int,int)",
				                            propertyKind,  itemValue);

	    }
	    return retVal;
	}
/// <summary>
/// Runs the same read, compare, write sequence for a boolean addressed by two indices. MarshalAs U1
/// makes the parameter marshal as a single byte when the method is called through interop.
/// </summary>
public int SetValue( int propertyKind , int indexNum , int indexNum2 ,
			[MarshalAs(UnmanagedType.U1)]bool itemValue )
{
    // Starts at 0 instead of Ac_OK. Every normal return replaces it with the getter's or the
    // setter's code, so the start value is never returned.
    int   retVal = 0;
    try {
	    SetValBool_dIdx setVal = (SetValBool_dIdx) m_fSetValue[propertyKind];
	    GetValBool_dIdx getVal = (GetValBool_dIdx) m_fGetValue[propertyKind];

	    bool  oldValue;	/*以前の値 */
	    oldValue = false;
	    // A non-OK read returns at once, so neither the flag nor the stored value changes.
	    retVal = getVal ( indexNum , indexNum2 , ref oldValue);

	    if (retVal != (int)AcDeclare.RetCode.Ac_OK ) {
		return retVal;		//呼元に返す
	    }

	    // Writing true over false, or false over true, sets the flag. Writing the same value
	    // leaves the flag untouched.
	    if (oldValue != itemValue )
	    	m_flgChanged = true;	//変更有りフラグをON

	    retVal = setVal ( indexNum , indexNum2 , itemValue );
	}
	    catch (Exception eTemp) {
	            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::SetValue(int,int,int,bool)",
				                            propertyKind, itemValue ? true : false);
	    }
    return retVal;

}
/// <summary>
/// String variant addressed by two indices. It uses the _dIdx delegate types, so the kind must be
/// registered with string getter and setter delegates of that form.
/// </summary>
public int SetValue( int propertyKind , int indexNum , int indexNum2 ,
			string itemValue )
{
    int         retVal;
    string   oldValue;

    retVal = (int)AcDeclare.RetCode.Ac_OK;
    try {
	    SetValString_dIdx setVal = (SetValString_dIdx) m_fSetValue[propertyKind];
	    GetValString_dIdx getVal = (GetValString_dIdx) m_fGetValue[propertyKind];

	    // Seeded with string.Empty. If the getter returned Ac_OK without assigning, writing ""
	    // would count as unchanged while writing null would count as changed.
	    oldValue = string.Empty;
	    retVal = getVal ( indexNum , indexNum2 , ref oldValue);

	    if (retVal != (int)AcDeclare.RetCode.Ac_OK ) {
		return retVal;
	    }

	    // C# string != compares contents ordinally. An equal string held in a different instance
	    // is no change, but "a" against "A" is one.
	    if (oldValue != itemValue)
	    	m_flgChanged = true;  //変更さて
	    retVal = setVal ( indexNum , indexNum2 , itemValue );

	}
	    catch (Exception eTemp) {
	            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::SetValue(int,int,int,class System::String ^)",
				                            propertyKind, itemValue );
	    }

    return retVal;
}
	///
	///  SetValue - 値のセット  int propertyKind      int indexNum
	///                         int itemValue
	///
public int SetValue( int propertyKind , int indexNum ,
			int itemValue )
{
    // Same sequence for an integer addressed by one index. It reads through GetValInt_Idx and
    // writes through SetValInt_Idx.
    int   retVal;
    int   oldValue;

    retVal = (int)AcDeclare.RetCode.Ac_OK;
    try {
	    SetValInt_Idx   setVal = (SetValInt_Idx) m_fSetValue[propertyKind];
	    // The single-index delegate types differ from the two-index ones above. A kind registered
	    // for one addressing form makes the cast fail in the other overload's casts.
	    GetValInt_Idx   getVal = (GetValInt_Idx) m_fGetValue[propertyKind];

	    oldValue = 0;
	    // A failed read returns its code unchanged and skips the write.
	    retVal = getVal ( indexNum , ref oldValue );

	    if (retVal != (int)AcDeclare.RetCode.Ac_OK ) {
		return retVal;
	    }

	    // Exact integer comparison, so only a different number raises the flag.
	    if (oldValue != itemValue )
	    	m_flgChanged = true;	// 変更有ります

	    retVal = setVal ( indexNum , itemValue );
	}
	catch (Exception eTemp) {
	    throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::SetValue(int,int,int)",
				                            propertyKind, itemValue );
	}
    return retVal;
}
public int SetValue( int propertyKind , int indexNum ,
			string itemValue )
{
    // Same sequence for a string addressed by one index.
    int         retVal;
    string      oldValue;

    retVal = (int)AcDeclare.RetCode.Ac_OK;
    try {
	    SetValString_Idx setVal = (SetValString_Idx) m_fSetValue[propertyKind];
	    GetValString_Idx getVal = (GetValString_Idx) m_fGetValue[propertyKind];

	    oldValue = string.Empty;

	    // A non-OK code from the getter is returned as is, and the setter is never called.
	    retVal = getVal ( indexNum , ref oldValue );

	    if (retVal != (int)AcDeclare.RetCode.Ac_OK ) {
		return retVal;
	    }

	    // Contents comparison as in the two-index string overload. A null new value over a
	    // non-null stored string counts as a change.
	    if (oldValue != itemValue)
	    	m_flgChanged = true;    // 変更されるm_fla

	    retVal = setVal ( indexNum , itemValue );
	}
	    catch (Exception eTemp) {
	            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::SetValue(int,int,class System::String ^)",
				                            propertyKind, itemValue );
	    }
    return retVal;

}
/// <summary>
/// Writes a DateAndTime addressed by one index. Its change test works differently from the
/// value-typed overloads.
/// </summary>
public int SetValue( int propertyKind , int indexNum ,
			DateAndTime itemValue )
{
    int         retVal;

    retVal = (int)AcDeclare.RetCode.Ac_OK;
    try {
	    SetValDateTime_Idx setVal = (SetValDateTime_Idx) m_fSetValue[propertyKind];
	    GetValDateTime_Idx getVal = (GetValDateTime_Idx) m_fGetValue[propertyKind];

	    DateAndTime   oldValue;	/*以前の値 */

	    // Starts null so the ref argument is definitely assigned.
	    oldValue = null;
	    retVal = getVal ( indexNum , ref oldValue );

	    if (retVal != (int)AcDeclare.RetCode.Ac_OK ) {
		return retVal;
	    }

	    // Casting both sides to object forces a reference comparison, whatever == DateAndTime may
	    // define. A different instance holding the same date and time still sets m_flgChanged.
	    // Only the very same instance, or null over null, leaves the flag alone.
	    if ((object)oldValue != (object)itemValue )
	    	m_flgChanged = true;

	    retVal = setVal ( indexNum , itemValue );
	}
	    catch (Exception eTemp) {
	            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::SetValue(int,int,class Lorvolin::Bus::AdminConsole::AcDocument::DateAndTime ^)",
				                            propertyKind, itemValue );
	    }
    return retVal;

}
/// <summary>
/// Boolean variant addressed by one index. It uses the _Idx delegate types.
/// </summary>
public int SetValue( int propertyKind , int indexNum ,
			[MarshalAs(UnmanagedType.U1)]bool itemValue )
{
    int         retVal;

    retVal = (int)AcDeclare.RetCode.Ac_OK;
    try {
	    SetValBool_Idx setVal = (SetValBool_Idx) m_fSetValue[propertyKind];
	    GetValBool_Idx getVal = (GetValBool_Idx) m_fGetValue[propertyKind];

	    bool      oldValue;	/*以前の値 */
	    oldValue = false;
	    // A failed read ends the call before the flag or the stored value can change.
	    retVal = getVal ( indexNum , ref oldValue);

	    if (retVal != (int)AcDeclare.RetCode.Ac_OK ) {
		return retVal;
	    }

	    if (oldValue != itemValue )
	    	m_flgChanged = true;

	    retVal = setVal ( indexNum , itemValue);
	}
	    catch (Exception eTemp) {
	            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::SetValue(int,int,bool)",
				                            propertyKind, itemValue ? true : false);
	    }
    return retVal;

}

	///
	///  SetValue - 配列値のセット  int propertyKind      byte[] itemValue
	///
public int SetValue( int propertyKind , byte[] itemValue )
{
   // Byte arrays have no getter and no comparison, so this overload never looks at the stored
   // bytes.
   int retVal = 0;
   try {
      SetValArrayByte setVal = (SetValArrayByte) m_fSetValue[propertyKind];
      // Set before the setter runs. The record is marked changed even if the bytes match the
      // stored ones or the setter returns an error. It is not set if the cast on the line above
      // throws.
      m_flgChanged = true;	//変更有りフラグをON
      retVal = setVal (itemValue);
   }
	    catch (Exception eTemp) {
	            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::SetValue(int,class cli::array<unsigned char,1> ^)",
				                            propertyKind, itemValue );
	    }
	return retVal;
}

	///
	///  SetValue - 値のセット  int propertyKind      Rectangle  itemValue
	///
	///  - 与えられた値（itemValue）で更新
	///
	///  【引数】
	///      int propertyKind   : 処理したい項目別のプロパティＩＤ
	///      Rectangle itemValue: 更新する値
	///
	///  【戻り値】
	///      プロパティメソッド：：AccessRetCode
	///
	///
	public int SetValue( int propertyKind ,
			Rectangle itemValue )
{
	// Writes a Rectangle with no index. The property kind alone picks the handlers.
	int   retVal;

	retVal = (int)AcDeclare.RetCode.Ac_OK;
	try {
	    SetValRectangle   setVal = (SetValRectangle) m_fSetValue[propertyKind];
	    GetValRectangle   getVal = (GetValRectangle) m_fGetValue[propertyKind];

	    // Starts as an all-zero rectangle so the ref argument is assigned.
	    Rectangle   oldValue = new Rectangle();  /*以前の値 */
	    retVal = getVal ( ref oldValue );
	    if (retVal != (int)AcDeclare.RetCode.Ac_OK ) {
		return retVal;
	    }

	    // Rectangle != compares X, Y, Width and Height. Moving {0,0,10,10} to {1,0,10,10} sets the
	    // flag, while an identical copy does not.
	    if (oldValue != itemValue )
	    	m_flgChanged = true;

	    retVal = setVal ( itemValue );
	}
	    catch (Exception eTemp) {
	            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::SetValue(int,class System::Drawing::Rectangle)",
				                            propertyKind, itemValue );
	    }

	return retVal;
}
public int SetValue( int propertyKind ,
			string itemValue )
{
    // Same sequence for a string with no index, using the GetValString and SetValString delegates.
    int         retVal;
  string   oldValue;

	retVal = (int)AcDeclare.RetCode.Ac_OK;
    try {
	SetValString setVal = (SetValString) m_fSetValue[propertyKind];
	GetValString getVal = (GetValString) m_fGetValue[propertyKind];

	    oldValue = string.Empty;

	// A failed read returns its code and leaves the stored string and the flag as they were.
	retVal = getVal ( ref oldValue );
	if (retVal != (int)AcDeclare.RetCode.Ac_OK ) {
		return retVal;
	}

	// Ordinal contents comparison, so equal text in a new instance is not counted as a change.
	if (oldValue != itemValue)
	    	m_flgChanged = true; 
	    retVal = setVal ( itemValue );
	}
	    catch (Exception eTemp) {
	            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::SetValue(int,class System::String ^)",
				                            propertyKind, itemValue );
	    }
	return retVal;

}
public int SetValue( int propertyKind ,
			DateAndTime itemValue )
{
    // DateAndTime with no index. Its change test is the same reference comparison as the indexed
    // overload.
    int         retVal;

    retVal = (int)AcDeclare.RetCode.Ac_OK;
    try {
	    SetValDateTime setVal = (SetValDateTime) m_fSetValue[propertyKind];
	    GetValDateTime getVal = (GetValDateTime) m_fGetValue[propertyKind];

	    DateAndTime   oldValue;	/*以前の値 */
	    oldValue = null;
	    retVal = getVal ( ref oldValue);

	    if (retVal != (int)AcDeclare.RetCode.Ac_OK ) {
		return retVal;
	    }

	    // Reference comparison, so any newly built DateAndTime marks the record changed even when
	    // it equals the stored one.
	    if ((object)oldValue != (object)itemValue )
	    	m_flgChanged = true; 

	    retVal = setVal ( itemValue );

	}
	    catch (Exception eTemp) {
	            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::SetValue(int,class Lorvolin::Bus::AdminConsole::AcDocument::DateAndTime ^)",
				                            propertyKind, itemValue );
	    }
    return retVal;
}
public int SetValue( int propertyKind ,
			[MarshalAs(UnmanagedType.U1)]bool itemValue )
{
    // Boolean with no index, using the GetValBool and SetValBool delegates.
    int      retVal;
    retVal = (int)AcDeclare.RetCode.Ac_OK;
    try {
	    SetValBool setVal = (SetValBool) m_fSetValue[propertyKind];

	    GetValBool getVal = (GetValBool) m_fGetValue[propertyKind];

	    bool      oldValue;	/*以前の値 */
	    oldValue = false;

	    retVal = getVal ( ref oldValue);

	    if (retVal != (int)AcDeclare.RetCode.Ac_OK ) {
		return retVal;
	    }

	    // Only a flip between true and false raises the flag.
	    if (oldValue != itemValue )
	    	m_flgChanged = true;

	    retVal = setVal ( itemValue );
	}
	    catch (Exception eTemp) {
	            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::SetValue(int,bool)",
				                            propertyKind, itemValue ? true : false);
	    }
    return retVal;

}

	///
	///  SetValue - 値のセット  int propertyKind      float itemValue
	///
	///  - 与えられた値（itemValue）で更新
	///
	///  【引数】
	///      int propertyKind   : 処理したい項目別のプロパティＩＤ
	///      Float itemValue    : 更新する値
	///
	///  【戻り値】
	///      プロパティメソッド：：AccessRetCode
	///
	///
	public int SetValue( int propertyKind , float itemValue )
{
	// Float with no index. Exact comparison decides whether the record is marked changed.
	int   retVal;

    retVal = (int)AcDeclare.RetCode.Ac_OK;	
    try {
	    SetValFloat   setVal = (SetValFloat) m_fSetValue[propertyKind];
	    GetValFloat   getVal = (GetValFloat) m_fGetValue[propertyKind];

	    float     oldValue;	/*以前の値 */

	    oldValue = 0.0f;
	    // A non-OK read returns before the comparison, so nothing changes.
	    retVal = getVal ( ref oldValue );

	    if (retVal != (int)AcDeclare.RetCode.Ac_OK ) {
		return retVal;
	    }

	    // Float != is exact: 0.1f over 0.1f is unchanged, and 0.0f over -0.0f is also unchanged. A
	    // NaN value always counts as changed because NaN != NaN is true.
	    if (oldValue != itemValue )
	    m_flgChanged = true;

	    retVal = setVal ( itemValue );
	}
	catch (Exception eTemp) {
	            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::SetValue(int,float)",
				                            propertyKind, itemValue );
	}
	return retVal;

}

	///
	///  SetValue - 値のセット  int propertyKind      int itemValue
	///
	///  - 与えられた値（itemValue）で更新
	///
	///  【引数】
	///      int propertyKind   : 処理したい項目別のプロパティＩＤ
	///      int itemValue      : 更新する値
	///
	///  【戻り値】
	///      プロパティメソッド：：AccessRetCode
	///
	///
public int SetValue( int propertyKind , int itemValue )
{
	// Integer with no index, the simplest form of the read, compare, write sequence.
	int   retVal;
    retVal = (int)AcDeclare.RetCode.Ac_OK;
    try {
		SetValInt  setVal = (SetValInt) m_fSetValue[propertyKind];
		GetValInt  getVal = (GetValInt) m_fGetValue[propertyKind];

		// Seeded with 0 so the ref argument is assigned.
		int   oldValue = 0 ;	/*以前の値 */

	    retVal = getVal ( ref oldValue );

	    if (retVal != (int)AcDeclare.RetCode.Ac_OK ) {
		return retVal;
	    }

	    // Exact integer comparison, so writing 3 over 3 does not raise the flag.
	    if (oldValue != itemValue )
	    	m_flgChanged = true;

	    retVal = setVal (itemValue);
		}
	 catch (Exception eTemp) {
	            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::SetValue(int,int)",
				                            propertyKind, itemValue );
	}

	return retVal;
}
	///
	///	CheckValue - 値チェック
	///
public int CheckValue( int propertyKind , int condition , int condition2 ,
	Rectangle itemValue )
{
	// Checks never read or write the stored value and never touch m_flgChanged. They return
	// whatever code the checker gives for the two conditions and the rectangle.
	int	retVal = 0;

	try	{
		ChkValRectangle_dIdx  chkval = (ChkValRectangle_dIdx) m_fChkValue[propertyKind];

		retVal = chkval ( condition , condition2 , itemValue );

	}
	catch (Exception eTemp) {
            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::CheckValue(int,int,int,class System::Drawing::Rectangle)",
				                            propertyKind,  itemValue  );
	}

	return retVal;
}
/// <summary>
/// Checks a string against an IPv4AddrIO array condition and a second integer condition.
/// </summary>
public int CheckValue( int propertyKind , IPv4AddrIO[] condition , int condition2 ,
	string itemValue )
{
   // This test runs before the try, so a null string throws ArgumentNullException straight to the
   // caller instead of RecPropertiesException. The condition array is not tested here.
   if( null == itemValue )
   {
      throw  new  ArgumentNullException("itemValue");
   }
	int	retVal = 0;

	try	{
		ChkValString_CondIPv4  chkval = (ChkValString_CondIPv4) m_fChkValue[propertyKind];

		// The checker receives the array, the integer and the string in that order, and its code
		// is returned unchanged.
		retVal = chkval (condition, condition2, itemValue );

	}
	catch (Exception eTemp) {
            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::CheckValue(int,class cli::array<class Lorvolin::Bus::AdminConsole::AcDocument::IPv4AddrIO ^,1> ^,int,class System::String ^)",
				                            propertyKind,  itemValue  );
    }
	return retVal;
}
/// <summary>
/// Checks a SchRecIO at the given index. A null argument is rejected before any lookup.
/// </summary>
public int CheckValue( int propertyKind , int indexNum ,
	SchRecIO itemValue )
{
   if( null == itemValue )
   {
      throw  new  ArgumentNullException("itemValue");
   }
	int	retVal = 0;

	try	{
		ChkValSchRec_Idx  chkval = (ChkValSchRec_Idx) m_fChkValue[propertyKind];
		
		retVal = chkval (indexNum,  itemValue );
		
	}
	catch (Exception eTemp) {
            // The wrapper reports itemValue.LiveRate. That member can be read here because null
            // was rejected before the try.
            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::CheckValue(int,int,class Lorvolin::Bus::AdminConsole::AcDocument::SchRecIO ^)",
				                            propertyKind,  itemValue.LiveRate   );
	}
	return retVal;
}
/// <summary>
/// EmeRecIO counterpart of the SchRecIO check. The index is passed through to the checker.
/// </summary>
public int CheckValue( int propertyKind , int indexNum ,
	EmeRecIO itemValue )
{
   if( null == itemValue )
   {
      throw  new  ArgumentNullException("itemValue");
   }
	int	retVal = 0;

	try	{
		ChkValEmeRec_Idx  chkval = (ChkValEmeRec_Idx) m_fChkValue[propertyKind];
		
		retVal = chkval (indexNum,  itemValue );
		
	}
	catch (Exception eTemp) {
            // Here the wrapper reports itemValue.RecRate.
            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::CheckValue(int,int,class Lorvolin::Bus::AdminConsole::AcDocument::EmeRecIO ^)",
				                            propertyKind,  itemValue.RecRate   );
	}
	return retVal;
}
/// <summary>
/// Checks a whole IPv6Address array at once through a ChkValArrayIPv6Addr delegate.
/// </summary>
public int CheckValue( int propertyKind ,
	IPv6Address[] itemValue )
{
	if( null == itemValue )
	{
		throw  new  ArgumentNullException("itemValue");
	}
	int	retVal = 0;

	try	{
	    ChkValArrayIPv6Addr  chkval = (ChkValArrayIPv6Addr) m_fChkValue[propertyKind];
	    retVal = chkval (itemValue  );
	}
	catch (Exception eTemp) {
            // The wrapper carries the first element's AutoMode converted to int.
            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::CheckValue(int,class cli::array<class Lorvolin::Bus::AdminConsole::AcDocument::IPv6Address ^,1> ^)",
				                            propertyKind, (int)itemValue[0].AutoMode   );
	}
	return retVal;
}
/// <summary>
/// Checks a whole IPv4AddrIO array through a ChkValArrayIPv4Addr delegate, after rejecting a null
/// array.
/// </summary>
public int CheckValue( int propertyKind ,
	IPv4AddrIO[] itemValue )
{
	if( null == itemValue )
	{
	    throw  new  ArgumentNullException("itemValue");
	}
	int	retVal = 0;

	try	{
    		    ChkValArrayIPv4Addr  chkval = (ChkValArrayIPv4Addr) m_fChkValue[propertyKind];
	    retVal = chkval (itemValue  );
	}
	catch (Exception eTemp) {
            // The wrapper carries the first element's IpAddress.
            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::CheckValue(int,class cli::array<class Lorvolin::Bus::AdminConsole::AcDocument::IPv4AddrIO ^,1> ^)",
				                            propertyKind, itemValue[0].IpAddress  );
	}
	return retVal;
}
/// <summary>
/// Checks a TimeTable array as one unit.
/// </summary>
public int CheckValue( int propertyKind ,
	TimeTable[] itemValue  )
{
   if( null == itemValue )
   {
      throw  new  ArgumentNullException("itemValue");
   }
	int	retVal = 0;

	try	{
	    ChkValArrayTimeTable  chkval = (ChkValArrayTimeTable) m_fChkValue[propertyKind];
	    retVal = chkval ( itemValue  );
	}
	catch (Exception eTemp) {
            // The wrapper carries the first element's StartHour converted to int.
            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::CheckValue(int,class cli::array<class Lorvolin::Bus::AdminConsole::AcDocument::TimeTable ^,1> ^)",
				                            propertyKind, (int)itemValue[0].StartHour  );
	}
	return retVal;
}
/// <summary>
/// Checks a DateIO. A null argument is rejected before the try.
/// </summary>
public int CheckValue( int propertyKind ,
	DateIO  itemValue  )
{
   if( null == itemValue )
   {
      throw  new  ArgumentNullException("itemValue");
   }
	int	retVal = 0;

	try	{
		ChkValDate  chkval = (ChkValDate) m_fChkValue[propertyKind];

		// The explicit int conversion turns the checker's result into this method's int return
		// code.
		retVal = (int) chkval ( itemValue );
	}
	catch (Exception eTemp) {
            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::CheckValue(int,class Lorvolin::Bus::AdminConsole::AcDocument::DateIO ^)",
				                            propertyKind,  itemValue.TimeMonth  );
	}
	return retVal;
}
/// <summary>
/// Checks a single TimeTable. This uses a different delegate type from the array overload, so the
/// kind decides which of the two can succeed.
/// </summary>
public int CheckValue( int propertyKind ,
	TimeTable  itemValue )
{
   if( null == itemValue )
   {
      throw  new  ArgumentNullException("itemValue");
   }
	int	retVal = 0;

	try	{
	    ChkValTimeTable   chkval = (ChkValTimeTable) m_fChkValue[propertyKind];

		retVal = chkval ( itemValue  );
	}
	catch (Exception eTemp) {
            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::CheckValue(int,class Lorvolin::Bus::AdminConsole::AcDocument::TimeTable ^)",
				                            propertyKind, (int)itemValue.StartHour   );
	}
	return retVal;
}
/// <summary>
/// Checks a TimeIO. The wrapper reports its TimeHour.
/// </summary>
public int CheckValue( int propertyKind ,
	TimeIO  itemValue   )
{
   if( null == itemValue )
   {
      throw  new  ArgumentNullException("itemValue");
   }
	int	retVal = 0;

	try	{

		ChkValTime   chkval = (ChkValTime) m_fChkValue[propertyKind];

		retVal = chkval ( itemValue  );

	}
	catch (Exception eTemp) {
            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::CheckValue(int,class Lorvolin::Bus::AdminConsole::AcDocument::TimeIO ^)",
				                            propertyKind, itemValue.TimeHour  );
	}
	return retVal;
}
/// <summary>
/// Checks a SummerTime value. The wrapper reports the year of its SummerIn part.
/// </summary>
public int CheckValue( int propertyKind ,
	SummerTime  itemValue)
{
   if( null == itemValue )
   {
      throw  new  ArgumentNullException("itemValue");
   }
	int	retVal = 0;

	try	{
		ChkValSummerTime   chkval = (ChkValSummerTime) m_fChkValue[propertyKind];
		retVal = chkval ( itemValue  );
	}
	catch (Exception eTemp) {
            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::CheckValue(int,class Lorvolin::Bus::AdminConsole::AcDocument::SummerTime ^)",
				                            propertyKind,  (int)itemValue.SummerIn.TimeYear  );
	}
	return retVal;
}
/// <summary>
/// Checks a DateAndTime. Unlike SetValue, this overload rejects null before reaching the handler.
/// </summary>
public int CheckValue( int propertyKind ,
	DateAndTime  itemValue  	)
{
   if( null == itemValue )
   {
      throw  new  ArgumentNullException("itemValue");
   }
	int	retVal = 0;

	try	{
	    ChkValDateTime   chkval = (ChkValDateTime) m_fChkValue[propertyKind];
		retVal = chkval ( itemValue  );
	}
	catch (Exception eTemp) {
            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::CheckValue(int,class Lorvolin::Bus::AdminConsole::AcDocument::DateAndTime ^)",
				                            propertyKind,  (int)itemValue.TimeYear  );
	}
	return retVal;
}
/// <summary>
/// Checks a string under one integer condition. There is no null test, so a null string is passed
/// on to the checker.
/// </summary>
public int CheckValue( int propertyKind , int condition ,
	string itemValue )
{
	int retVal = 0;

	try {
		ChkValString_Cond   chkval = (ChkValString_Cond) m_fChkValue[propertyKind];

		retVal = chkval ( condition,  itemValue );

	}
	catch (Exception eTemp) {
            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::CheckValue(int,int,class System::String ^)",
				                            propertyKind,  itemValue  );
	}

	return retVal;
}
/// <summary>
/// Checks an integer against two integer conditions, passed in the order condition, condition2,
/// value.
/// </summary>
public int CheckValue( int propertyKind , int condition , int condition2 ,
	int itemValue )
{
	int retVal = 0;

	try {

		ChkValInt_dCond  chkval = (ChkValInt_dCond) m_fChkValue[propertyKind];

		retVal = chkval ( condition , condition2 , itemValue );

	}
	catch (Exception eTemp) {
            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::CheckValue(int,int,int,int)",
				                            propertyKind,  itemValue  );
	}

	return retVal;
}

/// <summary>
/// Checks a float under one integer condition through a ChkValFloat_Cond delegate.
/// </summary>
public int CheckValue( int propertyKind , int condition ,
	float itemValue )
{
	int retVal = 0;

	try {

		ChkValFloat_Cond  chkval = (ChkValFloat_Cond) m_fChkValue[propertyKind];

		retVal = chkval ( condition, itemValue );

	}
	catch (Exception eTemp) {
            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::CheckValue(int,int,float)",
				                            propertyKind,  itemValue  );
	}

	return retVal;
}
/// <summary>
/// Checks an integer under one condition. It shares the parameter types of CheckValueEx's int
/// overload in a different order and uses a different delegate type.
/// </summary>
public int CheckValue( int propertyKind , int condition ,
	int itemValue )
{
	int retVal = 0;

	try {
		ChkValInt_Cond  chkval  = (ChkValInt_Cond) m_fChkValue[propertyKind];

		retVal = chkval ( condition, itemValue );

	}
	catch (Exception eTemp) {
            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::CheckValue(int,int,int)",
				                            propertyKind,  itemValue  );
	}

	return retVal;
}
/// <summary>
/// Checks a string array as a whole after rejecting a null array.
/// </summary>
public int CheckValue( int propertyKind ,
	string[] itemValue  )
{
   if( null == itemValue )
   {
      throw  new  ArgumentNullException("itemValue");
   }
	int	retVal = 0;

	try	{
		ChkValArrayString  chkval    = (ChkValArrayString)    m_fChkValue[propertyKind];

		retVal = chkval ( itemValue );

	}
	catch (Exception eTemp) {
            // The wrapper carries the array's first string.
            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::CheckValue(int,class cli::array<class System::String ^,1> ^)",
				                            propertyKind, itemValue[0]  );
	}
	return retVal;
}
/// <summary>
/// Checks a rectangle without conditions. Rectangle is a value type, so no null test is needed.
/// </summary>
public int CheckValue( int propertyKind ,
	Rectangle itemValue )
{
	int	retVal = 0;

	try	{
		ChkValRectangle  chkval = (ChkValRectangle) m_fChkValue[propertyKind];

		retVal = chkval ( itemValue  );

	}
	catch (Exception eTemp) {
            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::CheckValue(int,class System::Drawing::Rectangle)",
				                            propertyKind, itemValue  );
	}
	return retVal;
}
/// <summary>
/// Checks a single string with no condition. A null string reaches the checker.
/// </summary>
public int CheckValue( int propertyKind ,
	string itemValue )
{
	int	retVal = 0;

	try	{
		ChkValString  chkval   = (ChkValString)   m_fChkValue[propertyKind];

		retVal = chkval ( itemValue );

	}
	catch (Exception eTemp) {
            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::CheckValue(int,class System::String ^)",
				                            propertyKind,  itemValue  );
	}
	return retVal;
}
/// <summary>
/// Checks a boolean. MarshalAs U1 marshals the parameter as one byte for interop callers.
/// </summary>
public int CheckValue( int propertyKind ,
	[MarshalAs(UnmanagedType.U1)]bool itemValue )
{
	int	retVal = 0;

	try	{
		ChkValBool   chkval   = (ChkValBool) m_fChkValue[propertyKind];
		retVal = chkval ( itemValue  );
	}
	catch (Exception eTemp) {
	        throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::CheckValue(int,bool)",	                            propertyKind,  itemValue  );
	}
	return retVal;
}

/// <summary>
/// Checks a plain integer with no condition.
/// </summary>
public int CheckValue( int propertyKind , int itemValue )
{
	int	retVal = 0;

	try	{
		ChkValInt   chkval   = (ChkValInt) m_fChkValue[propertyKind];

		retVal = chkval ( itemValue  );

	}
	catch (Exception eTemp) {
            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::CheckValue(int,int)",
				                            propertyKind,  itemValue  );
	}

	return retVal;
}
/// <summary>
/// Unlike CheckValue, the Ex checkers also receive propertyKind, so one registered delegate can
/// serve several kinds and branch on it. It reads the same m_fChkValue table, so a kind registered
/// with a plain checker fails the cast here.
/// </summary>
public int CheckValueEx( int propertyKind , string itemValue )
{
	int	retVal = 0;

	try	{
		ChkValStringEx   chkval   = (ChkValStringEx) m_fChkValue[propertyKind];

		// The kind is passed first, then the string, and the checker's code is returned unchanged.
		retVal = chkval ( propertyKind , itemValue  );

	}
	catch (Exception eTemp) {
            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::CheckValueEx(int,class System::String ^)",
				                            propertyKind,  itemValue  );
	}
	return retVal;
}
/// <summary>
/// Boolean form of the Ex check. It also passes propertyKind to the checker.
/// </summary>
public int CheckValueEx( int propertyKind ,
	[MarshalAs(UnmanagedType.U1)]bool itemValue )
{
	int	retVal = 0;
	try	{
		ChkValBoolEx   chkval   = (ChkValBoolEx) m_fChkValue[propertyKind];
		retVal = chkval( propertyKind, itemValue  );
	}
	catch (Exception eTemp) {
            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::CheckValueEx(int,bool)",
				                            propertyKind, itemValue );
	}
	return retVal;
}
/// <summary>
/// Integer form of the Ex check, using a ChkValIntEx delegate.
/// </summary>
public int CheckValueEx( int propertyKind , int itemValue )
{
	int	retVal = 0;
	try	{
		ChkValIntEx   chkval   = (ChkValIntEx) m_fChkValue[propertyKind];
		retVal = chkval ( propertyKind , itemValue );
	}
	catch (Exception eTemp) {
            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::CheckValueEx(int,int)",
				                            propertyKind, itemValue );
	}
	return retVal;
}
/// <summary>
/// Maps true to key 1 and false to key 0 in the kind's string table.
/// </summary>
public string GetString( int propertyKind ,
     [MarshalAs(UnmanagedType.U1)]bool itemValue ) {
     string ret = null;

     // Any failure code becomes an empty string, so callers cannot tell a missing table from a
     // missing entry. The ref overload returns that code.
     if ((int)AcDeclare.RetCode.Ac_OK != GetString(propertyKind, itemValue ? 1 : 0, ref ret))
         return "";
     return ret;
}

/// <summary>
/// Convenience form that returns "" instead of a code when either lookup level fails.
/// </summary>
public string GetString(int propertyKind, int itemValue)
{
	string ret = null;

	if ((int)AcDeclare.RetCode.Ac_OK != GetString(propertyKind, itemValue, ref ret))
		return "";
	return ret;
}
/// <summary>
/// Two-level lookup: m_tblStrings maps the property kind to a Hashtable, which maps the item value
/// to its text. For example, with no table under kind k, GetString(k, 2, ref s) returns
/// Ac_Prop_PropNoTable. With a table that lacks key 2, it returns Ac_Prop_ItemNoTable. In both
/// cases s keeps its previous value.
/// </summary>
public int GetString( int propertyKind ,
	int itemValue , ref string retString )
{
		// Keys are boxed ints matched with Equals. Entries stored under another integer type, such
		// as long, would not be found.
		if (!m_tblStrings.Contains(propertyKind))
	    return (int)AcDeclare.RetCode.Ac_Prop_PropNoTable;

	// There is no try in this method, so a non-Hashtable entry makes this cast throw
	// InvalidCastException directly to the caller.
	Hashtable strings  = (Hashtable) m_tblStrings[propertyKind];  // 文字リスト

	if (!strings.Contains(itemValue))
	    return (int)AcDeclare.RetCode.Ac_Prop_ItemNoTable;

		// A stored value that is not a string makes this cast throw, also unwrapped.
		retString = (string) strings[itemValue];   // 文字列配列中の指定文字列のポインタ

	return (int)AcDeclare.RetCode.Ac_OK;
}
/// <summary>
/// Option getters fill the ref argument and return a code. The wrapper exception carries only
/// propertyKind, not the conditions.
/// </summary>
public int GetOption( int propertyKind , int condition , int condition2 ,
		ref Rectangle propOptions ) {
	int	retVal = 0;
	try	{
		GetOptRectangle_dCond  getopt = (GetOptRectangle_dCond) m_fGetOption[propertyKind];

		retVal = getopt ( condition , condition2 , ref propOptions );
	}
	catch (Exception eTemp) {
            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::GetOption(int,int,int,class System::Drawing::Rectangle %)",
				                            propertyKind );
	}

	return retVal;
}
/// <summary>
/// Two-condition option getter for an int array. The handler may replace the array reference
/// through ref.
/// </summary>
public int GetOption( int propertyKind , int condition , int condition2 ,
	ref int[] propOptions ) {
	int	retVal = 0;

	try	{
		GetOpt_dCond  getopt =(GetOpt_dCond) m_fGetOption[propertyKind];
		retVal = getopt ( condition , condition2 , ref  propOptions);
	}
	catch (Exception eTemp) {
            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::GetOption(int,int,int,class cli::array<int,1> ^%)",
				                            propertyKind );
	}

	return retVal;
}
/// <summary>
/// One-condition option getter for a float array. CheckOption's float overload uses it.
/// </summary>
public int GetOption( int propertyKind , int condition ,
	ref float[] propOptions ) {
	int	retVal = 0;

	try	{
		GetOptFloat_Cond  getopt = (GetOptFloat_Cond) m_fGetOption[propertyKind];
		retVal = getopt ( condition , ref propOptions );
	}
	catch (Exception eTemp) {
            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::GetOption(int,int,class cli::array<float,1> ^%)",
				                            propertyKind );
	}

	return retVal;
}
/// <summary>
/// One-condition int array getter, using the GetOpt_Cond delegate type. Overload resolution picks
/// it over the two-condition form by argument count.
/// </summary>
public int GetOption( int propertyKind , int condition,
	ref int[] propOptions )  {
	int	retVal = 0;
	try	{
		GetOpt_Cond  getopt = (GetOpt_Cond) m_fGetOption[propertyKind];

		retVal = getopt ( condition, ref propOptions );

	}
	catch (Exception eTemp) {
            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::GetOption(int,int,class cli::array<int,1> ^%)",
				                            propertyKind );
	}

	return retVal;
}
/// <summary>
/// Rectangle option getter with no condition.
/// </summary>
public int GetOption( int propertyKind ,
	ref Rectangle propOptions ) {
	int	retVal = 0;
	try	{
		GetOptRectangle  getopt = (GetOptRectangle) m_fGetOption[propertyKind] ;

		retVal = getopt ( ref propOptions );

	}
	catch (Exception eTemp) {
            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::GetOption(int,class System::Drawing::Rectangle %)",
				                            propertyKind);
	}
	return retVal;
}
/// <summary>
/// String array option getter with no condition.
/// </summary>
public int GetOption( int propertyKind ,
	ref string[] propOptions ) {
	int	retVal = 0;
	try	{
		GetOptString  getopt = (GetOptString ) m_fGetOption[propertyKind];

		retVal = getopt ( ref propOptions );

	}
	catch (Exception eTemp) {
            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::GetOption(int,class cli::array<class System::String ^,1> ^%)",
				                            propertyKind  );
	}
	return retVal;
}
/// <summary>
/// GetOptNone shares the int[] parameter with GetOpt_Cond but takes no condition. Which of the two
/// overloads works depends on the delegate registered for the kind.
/// </summary>
public int GetOption( int propertyKind,
	ref int[] propOptions ) {
	int	retVal = 0;
	try	{
		GetOptNone  getopt = (GetOptNone ) m_fGetOption[propertyKind];

		retVal = getopt (ref propOptions );

	}
	catch (Exception eTemp) {
            throw  new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::GetOption(int,class cli::array<int,1> ^%)",
				                            propertyKind  );
	}
	return retVal;
}
/// <summary>
/// Fetches the option list for the two conditions, then hands it, the value and this signature text
/// to CheckingOpt and returns that result.
/// </summary>
public int CheckOption( int propertyKind , int condition , int condition2,
	int itemValue ) {
	int	retVal = 0;
	// Starts null and reaches CheckingOpt holding whatever the option getter left in it.
	int[]  propOptions = null;
	// Any non-OK code from GetOption is replaced by Ac_Prop_InValidOptCondStatus, so the specific
	// reason is not passed on. Exceptions from GetOption still reach the caller as
	// RecPropertiesException.
	if ((int)AcDeclare.RetCode.Ac_OK == GetOption(propertyKind, condition, condition2 , ref propOptions))
		retVal = CheckingOpt(propertyKind, itemValue, propOptions, "int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::CheckOption(int,int,int,int)");
	else
		retVal = (int)AcDeclare.RetCode.Ac_Prop_InValidOptCondStatus;
	return retVal;
}
/// <summary>
/// Float counterpart: it fetches a float option list for one condition before calling CheckingOpt.
/// </summary>
public int CheckOption( int propertyKind , int condition, float itemValue) {
	int	retVal = 0;
	float[]  propOptions = null;
	// As in the integer overload, a failed option lookup returns Ac_Prop_InValidOptCondStatus
	// without calling CheckingOpt.
	if ((int)AcDeclare.RetCode.Ac_OK == GetOption(propertyKind, condition ,ref propOptions))
		retVal = CheckingOpt(propertyKind, itemValue, propOptions, "int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::CheckOption(int,int,float)");
	else
		retVal = (int)AcDeclare.RetCode.Ac_Prop_InValidOptCondStatus;
	return retVal;
}
}
}
