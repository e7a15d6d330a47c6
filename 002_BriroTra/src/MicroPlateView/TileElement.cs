/*
 * Represents a tile position as a 0-based row and column, with -1 in either meaning unknown. It
 * converts the position to and from text such as "C5": an upper-case row letter followed by a
 * 1-based column. Equality and hashing compare both coordinates so tiles can serve as dictionary
 * keys. The row and column setters accept only -1 through 25.
 */
using System;

namespace MicroPlateView
{
    public class TileElement
    {
        private int m_tileColumn;
        private int m_tileRow;

        /// <summary>
        /// 26 matches the letters A to Z, so every accepted row maps to a single letter.
        /// </summary>
        private const int MAX_ROWS_COLUMNS = 26;

        /// <summary>
        /// A default tile is unknown in both coordinates, so isValidTile returns false for it.
        /// </summary>
        public TileElement()
        {
            m_tileColumn = -1;
            m_tileRow = -1;
        }

        /// <summary>
        /// Values are stored directly, without the range check the tileRow and tileColumn setters
        /// apply.
        /// </summary>
        public TileElement( int row, int column )
        {
            m_tileColumn = column;
            m_tileRow = row;
        }

        /// <summary>
        /// A tile is valid only when neither coordinate is the -1 unknown marker.
        /// </summary>
        public bool isValidTile()
        {
            return ( ( ( -1 != m_tileColumn ) && ( -1 != m_tileRow ) ) ? true : false );
        }

        // implement the functionality for which '==' is used!
        //
        public static bool operator ==( TileElement x, TileElement y )
        {
            // Two tiles are equal when both row and column match.
            if ( ( x.m_tileColumn == y.m_tileColumn ) &&
                 ( x.m_tileRow == y.m_tileRow ) )
            {
                return ( true );
            }
            return ( false );
        }

        // implement the functionality for which '!=' is used!
        //
        public static bool operator !=( TileElement x, TileElement y )
        {
            if ( x == y )
            {
                return ( false );
            }
            else
            {
                return ( true );
            }
        }

        // For (k,v) tables to work, must override Equals and GetHashCode!
        //
        public override bool Equals( object obj )
        {
            // Any object that is not a TileElement, including null, is never equal.
            if ( obj is TileElement )
            {
                if ( true == ( this == ( TileElement ) obj ) )
                {
                    return ( true );
                }
                else
                {
                    return ( false );
                }
            }
            else
            {
                return ( false );
            }
        }

        // For (k,v) tables to work, must override Equals and GetHashCode!
        //
        public override int GetHashCode()
        {
            // Uses the sum of the coordinates, so row 1, column 2 and row 2, column 1 share a
            // hash; Equals then tells them apart.
            return ( this.m_tileColumn.GetHashCode() + this.m_tileRow.GetHashCode() );
        }

        public override string ToString()
        {
            // Converts to 1-based: row 2, column 4 gives "C5", and an unknown column becomes 0 and
            // prints as "?", so an unknown tile gives "??".
            int column = ( this.m_tileColumn + 1 );
            return string.Format( "{0}{1}",
                                  this.rowChar,
                                  ( ( 0 == column ) ? "?" : column.ToString() ) );
        }

        public string alphaNumericDescription
        {
            get { return ( this.ToString() ); }
            set
            {
                // An empty string is ignored and leaves the tile unchanged.
                if ( "" == value )
                {
                    return;
                }

                // Accepts one row letter plus one or two column digits, for example "A1" or "H12".
                if ( ( 2 != value.Length ) && ( 3 != value.Length ) )
                {
                    string tempErrorDescription = string.Format( "Invalid value passed to property 'TileElement.alphaNumericDescription'. value = {0}!",
                                                                 value );
                    throw new System.ArgumentException( tempErrorDescription );
                }

                // Don't have to do anything special for this particular value!
                //
                if ( "??" == value )
                {
                    this.m_tileColumn = -1;
                    this.m_tileRow = -1;
                    return;
                }

                // The row is set before the column is parsed, so a bad column part throws after
                // the new row is already in place.
                this.rowChar = value[ 0 ];

                string tempColumnDescription = value.Substring( 1, value.Length - 1 );
                // int.Parse throws FormatException on non-digits; "B12" yields 12, stored as
                // column 11, and a column above 26 is rejected by the tileColumn setter.
                int tempColumn = int.Parse( tempColumnDescription );

                // 1-based to 0-based!
                //
                this.tileColumn = ( tempColumn - 1 );
            }
        }

        public char rowChar
        {
            get
            {
                char tempRowChar = 'A';

                // -1 - Don't know what row it is!
                //
                if ( ( -1 ) == this.tileRow )
                {
                    tempRowChar = '?';
                }
                else
                {
                    // The letter is the offset from 'A': row 0 gives 'A' and row 7 gives 'H'.
                    tempRowChar = ( char ) ( tempRowChar + ( ushort ) this.tileRow );
                }

                return ( tempRowChar );
            }

            set
            {
                // Lower-case input is accepted, so 'c' sets row 2.
                char tempValue = char.ToUpper( value );

                if ( ( 'A' <= tempValue ) && ( tempValue <= 'Z' ) )
                {
                    // Letter to 0-based row!
                    //
                    this.tileRow = tempValue - 'A';
                    return;
                }

                // If we get a '?', then we don't want to do anything special!
                //
                if ( '?' == value )
                {
                    // Mainly, we want the row to be -1!
                    //
                    this.tileRow = -1;
                    return;
                }

                // If we get here, something is wrong!
                //
                throw new System.ArgumentException( string.Format( "Invalid value passed to property 'TileElement.rowChar'. value = {0}", value ) );
            }
        }

        public int tileColumn
        {
            // NOTE -- this parameter is 0-based!
            //
            get { return ( this.m_tileColumn ); }
            set
            {
                // NOTE -- 3.3.2021 -- Expecting this to be 0-based!
                //
                if ( ( -1 <= value ) && ( value < MAX_ROWS_COLUMNS ) )
                {
                    this.m_tileColumn = value;
                }
                else
                {
                    throw new System.ArgumentException( "Invalid integer setting 'TileElement.tileColumn'!" );
                }
            }
        }

        public int tileRow
        {
            get { return ( this.m_tileRow ); }
            set
            {
                // Accepts the same -1 through 25 range as tileColumn.
                if ( ( -1 <= value ) && ( value < MAX_ROWS_COLUMNS ) )
                {
                    this.m_tileRow = value;
                }
                else
                {
                    throw new System.ArgumentException( "Invalid integer setting 'TileElement.tileRow'!" );
                }
            }
        }
    }
}
