/*
 * Identifies a plate well by 0-based row and column, with -1 meaning unknown, and converts it to
 * and from text such as "c6" or "ab3". Rows are lower-case letters: a single letter for rows 0 to
 * 25, and 'a' followed by a second letter from row 26 on; columns print 1-based. MicroplateDisplay
 * uses it for header text and for the positions it reads and writes. Equality and hashing compare
 * both coordinates, and the row and column setters accept only -1 through 1023.
 */
using System;

namespace MicroPlateView
{
    public class WellAnalysis
    {
        /// <summary>
        /// Public data carried alongside the position; nothing in this class reads these fields.
        /// </summary>
        public TileElement tileElement;
        public bool toAnalyze;

        private int m_wellColumn;
        private int m_wellRow;

        /// <summary>
        /// Exclusive upper bound that the row and column setters and the rowString getter enforce.
        /// </summary>
        private const int MAX_ROWS_COLUMNS_INDEX = 1024;

        public WellAnalysis()
        {
            m_wellColumn = -1;
            m_wellRow = -1;
        }

        /// <summary>
        /// Values are stored directly, without the range check the row and column setters apply.
        /// </summary>
        public WellAnalysis( int row, int column )
        {
            m_wellColumn = column;
            m_wellRow = row;
        }

        /// <summary>
        /// Parses text such as "b12" through alphaNumericDescription; invalid text throws
        /// ArgumentException or FormatException.
        /// </summary>
        public WellAnalysis( string wellDescription )
        {
            this.alphaNumericDescription = wellDescription;
        }

        public bool isValidWell()
        {
            // A well is valid only when neither coordinate is -1.
            return ( ( ( -1 != m_wellColumn ) && ( -1 != m_wellRow ) ) ? true : false );
        }

        // implement the functionality for which '==' is used!
        //
        public static bool operator ==( WellAnalysis x, WellAnalysis y )
        {
            // Two wells are equal when both row and column match.
            if ( ( x.m_wellColumn == y.m_wellColumn ) &&
                 ( x.m_wellRow == y.m_wellRow ) )
            {
                return ( true );
            }
            return ( false );
        }

        // implement the functionality for which '!=' is used!
        //
        public static bool operator !=( WellAnalysis x, WellAnalysis y )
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
            if ( obj is WellAnalysis )
            {
                if ( true == ( this == ( WellAnalysis ) obj ) )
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
            // Uses the sum of the coordinates, so mirrored positions share a hash and Equals
            // separates them.
            return ( this.m_wellColumn.GetHashCode() + this.m_wellRow.GetHashCode() );
        }

        public override string ToString()
        {
            // Row 2, column 5 prints as "c6"; an unknown column (-1) becomes 0 and prints as "?".
            int column = ( this.m_wellColumn + 1 );

            return string.Format( "{0}{1}",
                            this.rowString,
                            ( ( 0 == column ) ? "?" : column.ToString() ) );
        }

        public String alphaNumericDescription
        {
            get { return ( this.ToString() ); }
            set
            {
                // Accepts two to four characters: one or two row letters followed by the column
                // digits.
                if ( ( 2 != value.Length ) && ( 3 != value.Length ) && ( 4 != value.Length ) )
                {
                    string tempErrorDescription = string.Format( "Invalid character setting 'WellAnalysis.alphaNumericDescription', value = {0}!", 
                                                                   value );
                    throw new System.ArgumentException( tempErrorDescription );
                }

                if ( "??" == value )
                {
                    this.m_wellColumn = -1;
                    this.m_wellRow = -1;
                    return;
                }

                // Either the first character is a letter, or the first two.
                //
                int firstLetterCount = 0;
                // Only the first two characters are checked. "b12" has one leading letter, giving
                // row "b" (1) and column 12, stored as 11. "ab3" has two, giving row "ab" (27) and
                // column 3, stored as 2.
                firstLetterCount += ( Char.IsLetter( value[ 0 ] ) ? 1 : 0 );
                firstLetterCount += ( Char.IsLetter( value[ 1 ] ) ? 1 : 0 );

                // The row is assigned before the column is parsed, so a bad column part throws
                // after the new row is already in place.
                this.rowString = value.Substring( 0, firstLetterCount );

                int restOfWordOffset = value.Length - firstLetterCount;
                string tempStringColumn = value.Substring( firstLetterCount, restOfWordOffset );

                int tempColumn = int.Parse( tempStringColumn );

                // 1-based to 0-based!
                //
                this.column = ( tempColumn - 1 );
            }
        }

        public string rowString
        {
            get
            {
                string getRowString = "?";
                // A row outside -1 to 1023 throws even when only reading the text.
                if ( ( this.row < -1 ) || ( MAX_ROWS_COLUMNS_INDEX <= this.row ) )
                {
                    string errorDescription = "Invalid parameter for 'WellAnalysis.rowChar' get, ( row < -1 ) || ( MAX_ROWS_COLUMNS_INDEX <= row )!";
                    throw new System.ArgumentException( errorDescription );
                }

                // -1 - Don't know what row it is!
                //
                if ( ( -1 ) == this.row )
                {
                    getRowString = "?";
                }
                else if ( this.row < 26 )
                {
                    // Start with just the letter!
                    //
                    char tempRowChar = 'a';
                    // A single letter is the offset from 'a': row 0 gives "a" and row 25 gives
                    // "z".
                    tempRowChar = ( char ) ( tempRowChar + ( ushort ) this.row );
                    getRowString = tempRowChar.ToString();
                }
                else if ( 26 <= this.row )
                {
                    // Letter plus letter...
                    //
                    char tempRowChar = 'a';
                    // From row 26 the text is 'a' plus a second letter: row 26 gives "aa", 27
                    // gives "ab" and 51 gives "az".
                    tempRowChar = ( char ) ( tempRowChar + ( ushort ) ( this.row - 26 ) );
                    getRowString = "a" + tempRowChar.ToString();
                }

                return ( getRowString );
            }

            set
            {
                // Input is lower-cased, so "C" and "c" both set row 2.
                string tempValue = value.ToLower();

                // If we get a '?', then we don't want to do anything special!
                //
                if ( "?" == tempValue )
                {
                    // Mainly, we want the row to be -1!
                    //
                    this.row = -1;
                    return;
                }

                if ( 1 == tempValue.Length )
                {
                    char rowValue = tempValue[ 0 ];

                    if ( false == Char.IsLetter( rowValue ) )
                    {
                        string errorString = string.Format( "Invalid parameter for 'WellAnalysis.rowChar' set, (not letter, {0})!", rowValue );
                        throw new System.ArgumentException( errorString );        
                    }

                    if ( ( 'a' <= rowValue ) && ( rowValue <= 'z' ) )
                    {
                        // accounting for 'a' starting at zero!
                        //
                        this.row = rowValue - 'a';
                    }
                }
                else if ( 2 == tempValue.Length )
                {
                    char firstChar = tempValue[ 0 ];
                    char secondChar = tempValue[ 1 ];

                    if ( ( false == Char.IsLetter( firstChar ) ) ||
                         ( false == Char.IsLetter( secondChar ) ) )
                    {
                        string errorString = string.Format( "Invalid parameters for 'WellAnalysis.rowChar' set, (not letters, {0})!", tempValue );
                        throw new System.ArgumentException( errorString );
                    }

                    // A two-letter row must start with 'a', and the second letter adds 26; for
                    // example "ac" gives 2 + 26 = 28.
                    if ( 'a' != firstChar )
                    {
                        string errorString = string.Format( "Invalid parameters for 'WellAnalysis.rowChar' set, (first letter shoudl be 'a', {0})!", tempValue );
                        throw new System.ArgumentException( errorString );                        
                    }

                    this.row = ( ( secondChar - 'a' ) + 26 );
                }
                else
                {
                    // Any other length, including an empty string, throws ArgumentException.
                    string errorString = string.Format( "Invalid parameters for 'WellAnalysis.rowChar' set, (length should be 2, {0})!", tempValue );
                    throw new System.ArgumentException( errorString );
                }
            }
        }

        public int column
        {
            // NOTE -- 0-based!
            //
            get { return ( this.m_wellColumn ); }
            set
            {
                // Accepts -1 (unknown) through 1023; any other value throws ArgumentException.
                if ( ( -1 <= value ) && ( value < MAX_ROWS_COLUMNS_INDEX ) )
                {
                    this.m_wellColumn = value;
                }
                else
                {
                    throw new System.ArgumentException( "Invalid integer setting 'WellAnalysis.column'!" );
                }
            }
        }

        public int row
        {
            // NOTE -- 0-based!
            //
            get { return ( this.m_wellRow ); }
            set
            {
                if ( ( -1 <= value ) && ( value < MAX_ROWS_COLUMNS_INDEX ) )
                {
                    this.m_wellRow = value;
                }
                else
                {
                    throw new System.ArgumentException( "Invalid integer setting 'WellAnalysis.row'!" );
                }
            }
        }
    }   
}
