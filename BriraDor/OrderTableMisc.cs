/*
 * Links an order to a room and a table by plain ids.
 */
namespace BriraDor
{
    public class OrderTableMisc
    {
        public int OrderTableMiscId { get; set; }
        public int OrderId { get; set; }
        public int RoomId { get; set; }
        public int TableId { get; set; }
    }
}
