/*
 * Icon, name, label and link for one navigation tile; isExternal is a string.
 */
namespace Almetec
{
	public class ThumbNav
	{
		public string Icon { get; set; }
        public string Name { get; set; }
		public string DisplayText { get; set; }
        public string Link { get; set; }
        public string isExternal { get; set; }
		public ThumbNav()
		{
		}
	}
}
