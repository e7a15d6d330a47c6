/*
 * Holds the settings of one objective lens: magnification, description, field of view with the
 * image size it was measured at, NA, and two autofocus step sizes. Equality is by value over all
 * seven fields. An item can be built from defaults, from a properties struct, from explicit
 * values, or from the comma-separated record that formatForPersistence writes. An empty or
 * malformed record falls back to the defaults. itemExist loads the XML list through
 * ObjectiveLenPersistence and checks whether a record's description is already in it.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace BriroTra
{
    public class ObjectiveLensItem
    {
        #region Constructors
        /// <summary>
        /// Plain bundle whose fields map one to one onto the seven properties, for use with the
        /// constructor that takes it.
        /// </summary>
        public struct ObjectiveLensItemProperties
        {
            public float Magnification;
            public string Description;
            public float FieldOfView;
            public int ImageSize;
            public float NA;
            public float InitialAutofocusStepSize;
            public float MinAutofocusStepSize;
        }

        /// <summary>
        /// Parameterless constructor that XmlSerializer uses before setting the public properties
        /// from the XML. Any element missing from the file therefore keeps these defaults.
        /// </summary>
        public ObjectiveLensItem()
        {
            objectiveMagnification = defaultObjectiveMagnification;
            objectiveDescription = defaultObjectiveDescription;
            objectiveFieldOfView = defaultObjectiveFieldOfView;
            objectiveImageSize = defaultObjectiveImageSize;
            objectiveNA = defaultObjectiveNA;
            objectiveInitialAutofocusStepSize = defaultObjectiveAutofocusStepSize;
            objectiveMinAutofocusStepSize = defaultObjectiveMinAutofocusStepSize;
        }

        // Construct from a properties record.
        public ObjectiveLensItem(ObjectiveLensItemProperties olip)
        {
            objectiveMagnification = olip.Magnification;
            objectiveDescription = olip.Description;
            objectiveFieldOfView = olip.FieldOfView;
            objectiveImageSize = olip.ImageSize;
            objectiveNA = olip.NA;
            objectiveInitialAutofocusStepSize = olip.InitialAutofocusStepSize;
            objectiveMinAutofocusStepSize = olip.MinAutofocusStepSize;
        }

        public ObjectiveLensItem(float objectiveMagnification, string objectiveDescription, float objectiveFieldOfView,
                                int objectiveImageSize, float objectiveNA, float objectiveInitialAutofocusStepSize, float objectiveMinAutofocusStepSize)
        {
            this.objectiveMagnification = objectiveMagnification;
            this.objectiveDescription = objectiveDescription;
            this.objectiveFieldOfView = objectiveFieldOfView;
            this.objectiveImageSize = objectiveImageSize;
            this.objectiveNA = objectiveNA;
            this.objectiveInitialAutofocusStepSize = objectiveInitialAutofocusStepSize;
            this.objectiveMinAutofocusStepSize = objectiveMinAutofocusStepSize;
            
        }
        #endregion

        #region overriding operators
        /// <summary>
        /// Value equality over all seven fields; null equals only null. Float fields compare
        /// exactly, so a value rounded through formatForPersistence may no longer match.
        /// </summary>
        public static bool operator == (ObjectiveLensItem x, ObjectiveLensItem y)
        {
            if (ReferenceEquals(x, null) || ReferenceEquals(y, null))
                return ReferenceEquals(x, y);
            return x.objectiveMagnification == y.objectiveMagnification && 
                x.objectiveDescription == y.objectiveDescription &&
                x.objectiveFieldOfView == y.objectiveFieldOfView &&
                x.objectiveImageSize == y.objectiveImageSize &&
                x.objectiveNA == y.objectiveNA &&
                x.objectiveInitialAutofocusStepSize == y.objectiveInitialAutofocusStepSize &&
                x.objectiveMinAutofocusStepSize == y.objectiveMinAutofocusStepSize;
        }

        public static bool operator != (ObjectiveLensItem x, ObjectiveLensItem y)
        { return !(x == y); 
        }

        /// <summary>
        /// Delegates to the == overload, so equality is by value. Any object that is not an
        /// ObjectiveLensItem, including null, gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is ObjectiveLensItem && this == (ObjectiveLensItem)obj;
        }

        /// <summary>
        /// Adds the hashes of every field that == compares, so items that are equal under == always
        /// get the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            var hc = objectiveMagnification.GetHashCode() +
                   objectiveDescription.GetHashCode() +
                   objectiveFieldOfView.GetHashCode() +
                   objectiveImageSize.GetHashCode() +
                   objectiveNA.GetHashCode() +
                   objectiveInitialAutofocusStepSize.GetHashCode() +
                   objectiveMinAutofocusStepSize.GetHashCode();

            return hc;
        }
        #endregion
        /// <summary>
        /// Parses a record in the layout formatForPersistence writes. Null or empty input, or any
        /// number of comma-separated fields other than seven, gives all defaults, so a description
        /// containing a comma also falls back to defaults. Numbers are parsed in the current
        /// culture, and a non-numeric field throws. For example,
        /// "10.0,Plan,2.500,1024,0.25,0.500000,0.100000" gives magnification 10 and an FOV of 2.5
        /// measured at 1024 pixels.
        /// </summary>
        public ObjectiveLensItem(string persistedRecordFormatItem)
        {
            if (persistedRecordFormatItem == null || persistedRecordFormatItem.Length <= 0)
            {
                objectiveMagnification = defaultObjectiveMagnification;
                objectiveDescription = defaultObjectiveDescription;
                objectiveFieldOfView = defaultObjectiveFieldOfView;
                objectiveImageSize = defaultObjectiveImageSize;
                objectiveNA = defaultObjectiveNA;
                objectiveInitialAutofocusStepSize = defaultObjectiveAutofocusStepSize;
                objectiveMinAutofocusStepSize = defaultObjectiveMinAutofocusStepSize;
                return;
            }

            var persistingFormats = persistedRecordFormatItem.Split(',');
            if (persistingFormats.Length != 7)
            {
                objectiveMagnification = defaultObjectiveMagnification;
                objectiveDescription = defaultObjectiveDescription;
                objectiveFieldOfView = defaultObjectiveFieldOfView;
                objectiveImageSize = defaultObjectiveImageSize;
                objectiveNA = defaultObjectiveNA;
                objectiveInitialAutofocusStepSize = defaultObjectiveAutofocusStepSize;
                objectiveMinAutofocusStepSize = defaultObjectiveMinAutofocusStepSize;
                return;
            }

            objectiveMagnification = float.Parse(persistingFormats[0]);
            objectiveDescription = persistingFormats[1];
            objectiveFieldOfView = float.Parse(persistingFormats[2]);
            objectiveImageSize = int.Parse(persistingFormats[3]);
            objectiveNA = float.Parse(persistingFormats[4]);
            objectiveInitialAutofocusStepSize = float.Parse(persistingFormats[5]);
            objectiveMinAutofocusStepSize = float.Parse(persistingFormats[6]);
        }

        /// <summary>
        /// Display text, and also the key the selection dialog searches for to find the current
        /// objective. For example, magnification 10 with description "Plan" gives "10.0x, Plan".
        /// </summary>
        public override string ToString()
        {
            string rv = string.Format("{0:F1}x, {1}",
                                      objectiveMagnification,
                                      objectiveDescription
                                      );
            return rv;
        }

        /// <summary>
        /// Writes the seven fields comma-separated with no spaces, in the order the string
        /// constructor reads them back. Fixed decimals round the floats: an FOV of 2.5 becomes
        /// "2.500" and an NA of 0.1234 becomes "0.12".
        /// </summary>
        public string formatForPersistence()
        {
            string rv = string.Format("{0:F1},{1},{2:F3},{3},{4:F2},{5:F6},{6:F6}",
                                      objectiveMagnification,
                                      objectiveDescription,
                                      objectiveFieldOfView,
                                      objectiveImageSize,
                                      objectiveNA,
                                      objectiveInitialAutofocusStepSize,
                                      objectiveMinAutofocusStepSize);
            return rv;
        }

        /// <summary>
        /// Returns true when ObjectiveList.xml exists in objectiveFolder and holds an item whose
        /// description equals the description parsed from the selectedObjective record; no other
        /// field is compared. A missing file gives false, and errors from deserializing are not
        /// caught here. A record that does not split into seven fields parses to the description
        /// "Unknown", so it matches only an item with that description.
        /// </summary>
        public static bool itemExist(string selectedObjective, string objectiveFolder)
        {
            bool rv = false;
            List<ObjectiveLensItem> objectiveList = new List<ObjectiveLensItem>();
            // Same file name as ObjectiveLenPersistence.path, but under the folder passed in
            // rather than Globals.objectiveFolder.
            string objectiveListPath = Path.Combine(objectiveFolder, "ObjectiveList.xml");
            if (System.IO.File.Exists(objectiveListPath))
            {
                ObjectiveLenPersistence.deserializeXmlFileToList(objectiveList, objectiveListPath);

                {
                    ObjectiveLensItem selectedObjectiveItem = new ObjectiveLensItem(selectedObjective);

                    try
                    {
                        foreach (var tmp in objectiveList)
                        {
                            if( tmp.objectiveDescription == selectedObjectiveItem.objectiveDescription)
                            {
                                rv = true;
                            }
                        }
                    }
                    catch
                    {
                    }
                }

            }

                return rv;
        }

        #region Properties
        public virtual float objectiveMagnification { get; set; }
        public virtual string objectiveDescription { get; set; }
        public virtual float objectiveFieldOfView { get; set; }
        public virtual int objectiveImageSize { get; set; }
        public virtual float objectiveNA { get; set; }
        public virtual float objectiveInitialAutofocusStepSize { get; set; }
        public virtual float objectiveMinAutofocusStepSize { get; set; }
        #endregion
        #region Constants
        /// <summary>
        /// Defaults used by the parameterless constructor, and by the string constructor when its
        /// input is empty or malformed.
        /// </summary>
        private const float defaultObjectiveMagnification = 0.0f;
        private const string defaultObjectiveDescription = "Unknown";
        private const float defaultObjectiveFieldOfView = 0.0f;
        private const int defaultObjectiveImageSize = 0;
        private const float defaultObjectiveNA = 0.0f;
        private const float defaultObjectiveAutofocusStepSize = 0.0f;
        private const float defaultObjectiveMinAutofocusStepSize = 0.0f;

        #endregion
    }
}
