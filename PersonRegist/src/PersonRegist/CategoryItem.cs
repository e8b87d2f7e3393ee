/*
 * Plain data holder pairing a numeric ID with a display name.
 */
namespace PersonRegist
{
	public class CategoryItem
	{
		public int ID{ get; set; }

		public string Name{ get; set; }
	}

}
