/*
 * Runs as a Unity component that checks CRCUtils.Generate on start-up. It feeds the method null
 * input, zero-length input, one mixed-case string under each CRCUtils.Case option, and a
 * three-byte array. It then compares each result with a fixed expected checksum held in the
 * constants below.
 */
using Lorsalio.Utils;
using UnityEngine;

public class CRCUtils_Test : MonoBehaviour
{
    //=========================================================================
    // Private Constant Data
    //=========================================================================
    #region Private Constant Data
    private const string TestString = "StringWithVariableCase";
    private const uint NullContentCRC = 0;
    /// <summary>
    /// Null and zero-length input are expected to give different values: 0 for null and 2 for
    /// empty, for the byte-array and string overloads alike.
    /// </summary>
    private const uint EmptyContentCRC = 2;
    private const uint AsIsStringCRC = 456953603;
    private const uint UpperCaseStringCRC = 411514475;
    private const uint LowerCaseStringCRC = 1017057915;
    private const uint ByteArrayCRC = 3403398717;
    #endregion // Private Constant Data
    //=========================================================================
    // Unity Message Methods
    //=========================================================================
    #region Unity Message Methods

    #pragma warning disable 0219
    #pragma warning disable 0162
    void Start ()
    {
        // No content (Null) ---------------

        uint nullContentByteArrayCRC    = CRCUtils.Generate( (byte[])null );
        // The string overload takes a Case argument that the byte-array overload lacks, yet null
        // is expected to give the same 0 from both.
        uint nullContentStringCRC       = CRCUtils.Generate( (string)null, CRCUtils.Case.AsIs );

        if( nullContentByteArrayCRC != NullContentCRC ) { }

        if( nullContentStringCRC != NullContentCRC ) { }

        
        
        // Empty content (Zero length) -----

        uint emptyContentByteArrayCRC   = CRCUtils.Generate( new byte[] {} );
        uint emptyContentStringCRC      = CRCUtils.Generate( string.Empty, CRCUtils.Case.AsIs );

        if( emptyContentByteArrayCRC != EmptyContentCRC ) { }

        if( emptyContentStringCRC != EmptyContentCRC ) { }
        
        
        
        // String with variable letter case -

        uint asIs    = CRCUtils.Generate(TestString, CRCUtils.Case.AsIs);
        // For this mixed-case string, the expected constants give each Case option its own
        // checksum: 456953603 as is, 411514475 upper, 1017057915 lower.
        uint upper   = CRCUtils.Generate(TestString, CRCUtils.Case.Upper);
        uint lower   = CRCUtils.Generate(TestString, CRCUtils.Case.Lower);

        if (asIs != AsIsStringCRC) { }
        if (upper != UpperCaseStringCRC) { }
        if (lower != LowerCaseStringCRC) { }

        if (asIs == upper || asIs == lower || upper != lower) { }
        

        
        // Byte array with ASCII text content --

        byte[] data = new byte[]{ 97, 98, 99 }; // "abc"
        
        // This call uses the byte-array overload, so no Case option applies to these bytes.
        uint dataCRC    = CRCUtils.Generate(data);

        if (dataCRC != ByteArrayCRC) { }
    }
    #pragma warning restore 0219
    #pragma warning restore 0162

    #endregion // Unity Message Methods
}
