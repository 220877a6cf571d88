/*
 * Holds one code string and one integer value as a pair.
 */
namespace DORDENEX.Casemix360.ARDRGLogicV10.Common.Model
{
	public class Dcl
	{
		public string DDX { get; set; }
		public int DCL { get; set; }
	}
}
