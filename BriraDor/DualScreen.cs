/*
 * Holds one screen layout with a full-screen interval and two split-screen intervals in seconds,
 * and owns its detail rows, each of which links back by DualScreenId.
 */
using System.Collections.Generic;

namespace BriraDor
{
    public class DualScreen
    {
        public DualScreen()
        {
            // Starts empty, so callers can add details without a null check.
            this.DualScreenDetails = new HashSet<DualScreenDetails>();
        }
    
        public int DualScreenId { get; set; }
        public string ScreenName { get; set; }
        public string ScreenType { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
        public int FullScreenIntervalInSeconds { get; set; }
        public int SplitScreen1IntervalInSeconds { get; set; }
        public int SplitScreen2IntervalInSeconds { get; set; }
    
        public virtual ICollection<DualScreenDetails> DualScreenDetails { get; set; }
    }
}
