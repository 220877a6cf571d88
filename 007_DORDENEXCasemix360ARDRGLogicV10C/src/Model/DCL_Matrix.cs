/*
 * Maps each second-column code to its integer for one first-column key.
 */
using System.Collections.Generic;

namespace DORDENEX.Casemix360.ARDRGLogicV10.Common.Model
{
	public class DCL_Matrix : Dictionary<string, int>
	{

	}//DCL_Matrix
}
