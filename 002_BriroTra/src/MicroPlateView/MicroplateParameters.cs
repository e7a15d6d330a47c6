/*
 * Holds a microplate's identity and geometry, reads it from an XML file with XmlSerializer, writes
 * it back through ObjectPersistence.WriteToXmlFile, and formats it as multi-line text for display.
 * The public fields are what XmlSerializer reads and writes, so renaming one changes the expected
 * file format.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using BriroTra.Common;
using BriroTra.Utilities;

namespace MicroPlateView
{
    public class MicroPlateParameters
    {
        public int version;
        public string manufacturer;
        public string name;
        public string description;
        public string plateNumber;
        public int rowCount;
        public int columnCount;
        public float rowOffsetMillimeters;
        public float columnOffsetMillimeters;
        public float distanceBetweenWellsMillimeters;
        public float wellDiameterMillimeters;

        /// <summary>
        /// A missing file returns silently and leaves every field as it was.
        /// </summary>
        public void LoadFromFile( string path )
        {
            if ( true != File.Exists( path ) )
            {
                return;
            }

            MicroPlateParameters microPlateParameters = null;
            // Deserialize builds a separate instance, so each field is copied into this object
            // afterwards.
            XmlSerializer readingSerializer = new XmlSerializer( typeof( MicroPlateParameters ) );
            using ( FileStream readingFileStream = new FileStream( path, FileMode.Open, FileAccess.Read ) )
            {
                try
                {
                    // Malformed or incomplete XML makes Deserialize throw
                    // InvalidOperationException, which is shown in a message box and leaves the
                    // fields unchanged; errors opening the file are not caught here.
                    microPlateParameters = ( MicroPlateParameters ) readingSerializer.Deserialize( readingFileStream );

                    this.version = microPlateParameters.version;
                    this.manufacturer = microPlateParameters.manufacturer;
                    this.name = microPlateParameters.name;
                    this.description = microPlateParameters.description;
                    this.plateNumber = microPlateParameters.plateNumber;
                    this.rowCount = microPlateParameters.rowCount;
                    this.columnCount = microPlateParameters.columnCount;
                    this.rowOffsetMillimeters = microPlateParameters.rowOffsetMillimeters;
                    this.columnOffsetMillimeters = microPlateParameters.columnOffsetMillimeters;
                    this.distanceBetweenWellsMillimeters = microPlateParameters.distanceBetweenWellsMillimeters;
                    this.wellDiameterMillimeters = microPlateParameters.wellDiameterMillimeters;
                }
                catch ( System.InvalidOperationException insufficientSavedInformation )
                {
                    MessageBox.Show( string.Format( "Bad File Format. {0}", insufficientSavedInformation.ToString() ) );
                }
            }
        }

        public ReturnValue SaveMicroplateParamsToFile( string path )
        {
            // The writer's result is passed back with a note naming this method appended to its
            // message.
            ReturnValue returnValue = ObjectPersistence.WriteToXmlFile<MicroPlateParameters>( path, this );
            returnValue.AppendMessage( "Returned to MicroPlateParameters.cs.SaveMicroplateParamsToFile()" );

            return returnValue;
        }

        public string MicroPlateDetails()
        {
            // Columns print before rows, so 12 columns and 8 rows show as "12x8" with a well count
            // of 96; the row offset is labelled y and the column offset x.
            string details = string.Format( "Manufacturer: {0}, \r\nName: {1}, \r\nDescription: {2}, \r\nPlate #: {3}, \r\nColumns/Rows: {4}x{5}, \r\nWell count = {6},\r\ny-offset from upper-left corner = {7} mm, \r\nx-offset from upper-left corner = {8} mm,\r\nInter-well dist. = {9} mm, \r\nWell diameter. = {10} mm",
                                            this.manufacturer,
                                            this.name,
                                            this.description,
                                            this.plateNumber,
                                            this.columnCount,
                                            this.rowCount,
                                            this.columnCount * this.rowCount,
                                            this.rowOffsetMillimeters,
                                            this.columnOffsetMillimeters,
                                            this.distanceBetweenWellsMillimeters,
                                            this.wellDiameterMillimeters );

            return details;
        }
    }
}
