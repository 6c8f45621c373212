/*
 * Plain data row pairing a numeric ID with a code and a title.
 */
namespace HI.EntityView
{
    public class IDCodeTitleView
    {
        public long ID { get; set; }
        public string Code { get; set; }
        public string Title { get; set; }
    }
}
