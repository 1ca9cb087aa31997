/*
 * Plain data holder with one integer id and six string properties, and no logic or validation.
 */
namespace easybetdemos
{
    public class macliste
    {
		public int id { get; set; }
		public string kod { get; set; }
		public string lig { get; set; }
		public string tarih { get; set; }
		public string saat { get; set; }
		public string takim1 { get; set; }
		public string takim2 { get; set; }
    }
}
