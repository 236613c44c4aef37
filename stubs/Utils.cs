// Stand-in for the runtime's utility classes that the page calls (text, numbers, dates, log,
// messages): a small working replacement written from those calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using GeneXus.Application;

namespace GeneXus.Utils
{
   public static class StringUtil
   {
      // The number with the given decimals, right-aligned in length characters.
      public static string Str( decimal value, int length, int decimals )
      {
         return Math.Round( value, decimals ).ToString( "F" + decimals, CultureInfo.InvariantCulture ).PadLeft( length );
      }

      public static string LTrimStr( decimal value, int length, int decimals )
      {
         return Str( value, length, decimals ).TrimStart( );
      }

      public static string RTrim( string s )
      {
         return ( s ?? "" ).TrimEnd( ' ' );
      }

      public static string Trim( string s )
      {
         return ( s ?? "" ).Trim( ' ' );
      }

      // Ordinal comparison in which trailing blanks do not count.
      public static int StrCmp( string a, string b )
      {
         return Math.Sign( String.CompareOrdinal( RTrim( a ), RTrim( b ) ) );
      }

      public static string NewLine( )
      {
         return "\n";
      }

      // Fills %1 to %9 with the arguments.
      public static string Format( string format, params string[] args )
      {
         for ( int i = args.Length; i >= 1; i-- )
            format = format.Replace( "%" + i, args[i - 1] );
         return format;
      }
   }

   public static class NumberUtil
   {
      public static decimal Val( string text, string decimalPoint )
      {
         decimal value;
         return decimal.TryParse( ( text ?? "" ).Trim( ).Replace( decimalPoint, "." ), NumberStyles.Float, CultureInfo.InvariantCulture, out value ) ? value : 0;
      }
   }

   public static class DateTimeUtil
   {
      public static DateTime Now( GxContext context )
      {
         DateTime now = DateTime.Now;
         return new DateTime( now.Ticks - now.Ticks % TimeSpan.TicksPerSecond );
      }
   }

   // Lines into the server's log (the host's standard error).
   public static class GXUtil
   {
      public static void WriteLog( string message )
      {
         Console.Error.WriteLine( message );
      }

      public static void WriteLogRaw( string label, object value )
      {
         Console.Error.WriteLine( label + Convert.ToString( value, CultureInfo.InvariantCulture ) );
      }
   }

   public class LocalUtil
   {
      // Day/month/year, and hours:minutes where time is asked for; an empty date is blank.
      public string TToC( DateTime value, int dateDigits, int timeDigits, int ampm, int dateFormat, string dateSeparator, string timeSeparator, string between )
      {
         if ( value == DateTime.MinValue )
            return "";
         string text = value.ToString( "dd'" + dateSeparator + "'MM'" + dateSeparator + "'yyyy", CultureInfo.InvariantCulture );
         return timeDigits > 0 ? text + between + value.ToString( "HH'" + timeSeparator + "'mm", CultureInfo.InvariantCulture ) : text;
      }

      public string Format( DateTime value, string picture )
      {
         return TToC( value, 8, 0, 0, 3, "/", ":", " " );
      }
   }

   public class GXProperties
   {
   }

   // The page's messages; type 1 is an error.
   public class msglist : List<KeyValuePair<string, int>>
   {
      public void addItem( string text, string id, int type, string attribute )
      {
         Add( new KeyValuePair<string, int>( text, type ) );
      }

      public void addItem( string text, int type, string attribute )
      {
         addItem( text, "", type, attribute );
      }

      public void addItem( string text, string id, int type, string attribute, bool display )
      {
         addItem( text, id, type, attribute );
      }
   }
}
