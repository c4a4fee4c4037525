#region Using directives

using System;
using System.Windows.Forms;
using peldadex.Classes;
using peldadex.Charting;
using log4net;

#endregion

namespace peldadex.Forms
{
    /// <summary>
    /// Enumeration for the picture type
    /// </summary>
    public enum EPictType
    {
        /// <summary>
        /// EPictTypeNone marks a menu entry without an associated picture.
        /// </summary>
        EPictTypeNone,      // for none picture
        EPictTypeGroup,     // for a group picture
        EPictTypeExercise,  // for an exercise picture
        EPictTypePerson     // for a person picture
    }

    /// <summary>
    /// Picture tag for the dynamic menu in the offline form
    /// </summary>
    public struct PicTag
    {
        /// <summary>
        /// Type of the picture
        /// </summary>
        public EPictType pictType;

        /// <summary>
        /// Id of the picture
        /// </summary>
        public int pictID;

        /// <summary>
        /// Row number of the picture in the treeview (databank)
        /// </summary>
        public int rowID;

        /// <summary>
        /// Column number of the picture in the treeview (databank)
        /// </summary>
        public int colID;
    }
    /// <summary>
    /// Enumerartion for the nodes in the treeview
    /// </summary>
    public enum ENodeTag
    {
        /// <summary>
        /// UnknownNode comes first, so a default-initialised SNodeTag reads as an unknown node.
        /// </summary>
        UnknownNode,    // for default
        SportNode,      // for sport
        TraineeNode,    // for trainee
        ExerciseNode    // for exercise
    }

    /// <summary>
    /// Node tag for dynamic menu
    /// </summary>
    public struct SNodeTag
    {
        /// <summary>
        /// Nodetype for the node
        /// </summary>
        public ENodeTag nodeType;
        
        /// <summary>
        /// ID for the node (ex. sport ID)
        /// </summary>
        public int ID;
    }
}
