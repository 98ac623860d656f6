/*
 * Describes a folder with an optional group, an optional parent folder, a grid position, an image,
 * a color and its own set of tiles.
 */
using System;
using System.Collections.Generic;

namespace BriraDor
{
    public class Folders
    {
        public Folders()
        {
            // Starts empty, so tiles can be added without a null check.
            this.Tiles = new HashSet<Tiles>();
        }
    
        public int FolderId { get; set; }
        public Nullable<int> GroupId { get; set; }
        public string FolderName { get; set; }
        public Nullable<int> ParentFolderId { get; set; }
        /// <summary>
        /// Byte, so each coordinate lies in 0 to 255.
        /// </summary>
        public byte FolderX { get; set; }
        public byte FolderY { get; set; }
        public string FolderImage { get; set; }
        public string FolderColor { get; set; }
    
        public virtual ICollection<Tiles> Tiles { get; set; }
    }
}
