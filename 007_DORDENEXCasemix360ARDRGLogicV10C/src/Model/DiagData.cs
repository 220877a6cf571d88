/*
 * Holds a code and its integer value, which is -1 until assigned.
 */
namespace DORDENEX.Casemix360.ARDRGLogicV10.Common.Model
{
	public class DiagData
	{
		public string Code { get; set; }
		public int Dclvalue { get; set; } = -1;
	}
}
