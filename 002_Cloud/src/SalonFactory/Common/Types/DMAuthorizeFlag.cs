/*
 * Holds permissions for DM features as a string of '0'/'1' characters, one position per index
 * constant. Index 0, DM_ALL, is the parent group, and indexes 1 to 5 are its children. Flags are
 * set and read by index and round-trip through the same string form. GetSubGroup, GetParentIndex
 * and GetName describe that hierarchy and give its display labels.
 */
using System;
using System.Text;

namespace Cloud.SalonFactory.Common.Types {

public class DMAuthorizeFlag {
	public const int FLAG_LENGTH = 100;
	/// <summary>
	/// Both presets are FLAG_LENGTH characters, so every index up to 99 can be addressed.
	/// </summary>
	public const string DEFAULT_FLAG = "0000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
	public const string ADMIN_FLAG =   "1111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111";
    public const int DM_ALL = 0;
    public const int DM_LABEL = DM_ALL + 1;
    public const int DM_POSTCARD = DM_LABEL + 1;
    public const int DM_MAIL = DM_POSTCARD + 1;
    public const int DM_MAIL_SERVER = DM_MAIL + 1;
    public const int DM_HISTORY = DM_MAIL_SERVER + 1;
        
	/// <summary>
	/// Each access builds a new instance, so callers can change the result without affecting other
	/// users.
	/// </summary>
	public static DMAuthorizeFlag Default {
		get {
			return new DMAuthorizeFlag(DEFAULT_FLAG);
		}
	}
	
	public static DMAuthorizeFlag Admin {
		get {
			return new DMAuthorizeFlag(ADMIN_FLAG);
		}
	}

	public DMAuthorizeFlag( string dmAuthorizeFlag) {
		if (String.IsNullOrEmpty( dmAuthorizeFlag)) {
    		// Null or empty input becomes 100 zeros, the same value as DEFAULT_FLAG.
    		dmAuthorizeFlag = "0".PadLeft( FLAG_LENGTH, '0');
    	}
    	// The length is not checked; with a shorter string, any index past its end throws
    	// IndexOutOfRangeException in the methods below.
    	this.flags = dmAuthorizeFlag.ToCharArray();
    }

    public DMAuthorizeFlag() : this("") {
    }

    public void SetAble(int index) {
        	flags[index] = '1';
    }

    public void SetDisable(int index) {
        	flags[index] = '0';
    }

	public bool IsAble(int index) {
        	// Only '1' counts as enabled; any other character reads as disabled.
        	return (flags[index] == '1');
    }
    
    public string GetDMAuthorizeFlag() {
    	StringBuilder sb = new StringBuilder();
    	foreach( char flag in flags) {
    		sb.Append( flag);
    	}
	    return sb.ToString();
	}

    public override string ToString() {
    	return GetDMAuthorizeFlag();
    }

    /// <summary>
    /// Only DM_ALL has children and gets its five child indexes back; any other index gets null.
    /// </summary>
    public static int[] GetSubGroup(int index) {
    	switch (index) {
        		case DM_ALL:
        		   return new int[] { DM_LABEL, DM_POSTCARD, DM_MAIL, DM_MAIL_SERVER, DM_HISTORY };
        }	
        	return null;
    }

    /// <summary>
    /// Every known index, DM_ALL included, maps to DM_ALL, and any other value maps to -1.
    /// </summary>
    public static int GetParentIndex( int index) {
    	switch (index){
        		case DM_ALL:
        		case DM_LABEL:
        		case DM_POSTCARD:
        		case DM_MAIL:
        		case DM_MAIL_SERVER:
        		case DM_HISTORY:
        		return DM_ALL;
        }
        return -1;
    }

	/// <summary>
	/// Returns the Japanese display label, or an empty string for an unknown index.
	/// </summary>
	public static string GetName(int index){
	    switch (index){
        		case DM_ALL:        		
        		    return "販促";
        		case DM_LABEL:
        		    return "宛名ラベル印刷";
        		case DM_POSTCARD:
        		    return "はがき宛名印刷";
        		case DM_MAIL:
        		    return "メール送信設定";
        		case DM_MAIL_SERVER:
        		    return "メールサーバ設定";
        		case DM_HISTORY:
        		    return "ＤＭ履歴";
        		}
        		return "";
    }
    public DMAuthorizeFlag Clone() {
    	// Copying through the string form gives the clone its own array, so changes to it do not
    	// reach the original.
    	return new DMAuthorizeFlag(this.ToString());
    }
    private char [] flags;
}
}
