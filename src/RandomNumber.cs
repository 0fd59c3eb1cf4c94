/*
 * Draws bounded integers from a cryptographic generator.
 */
using System;
using System.Security.Cryptography;

namespace SecureDataEraser
{
public static class RandomNumber
{
    private static readonly RNGCryptoServiceProvider _Random = new RNGCryptoServiceProvider();
    private static readonly byte[] bytes = new byte[4];

    /// <summary>
    /// Four random bytes become an Int32. Its remainder lies between -(max-1) and max-1, and
    /// negating negative values maps the result into 0 to max-1.
    /// </summary>
    public static int Next( int max )
    {
        if( max <= 0 )
            throw new ArgumentOutOfRangeException( "max" );

        _Random.GetBytes( bytes );
        int val = BitConverter.ToInt32( bytes , 0 ) % max;
        if( val < 0 ) val = -val;
        return val;
    }
}
}
