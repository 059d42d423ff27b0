
/*
 * Declares an internal class whose only member is an empty parameterless constructor.
 */
using Cloud.SalonFactory.Client.Data.DTO;

using Cloud.SalonFactory.Client.Logic;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Logic 
{
	class SearchConditionLogic
	{
		public SearchConditionLogic()
		{
		}
	}
}
