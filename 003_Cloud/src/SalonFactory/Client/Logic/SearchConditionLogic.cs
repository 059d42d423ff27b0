extern alias Commons;

using Cloud.SalonFactory.Client.Condition;
using Cloud.SalonFactory.Client.Data.DTO;

using Msg = Commons::Cloud.SalonFactory.Client.Const.Message;
using Commons::Cloud.SalonFactory.Client.Logic;
using Commons::Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Logic 
{
	/// <summary>
	/// Holds no state and no members besides the empty constructor.
	/// </summary>
	class SearchConditionLogic
	{
		public SearchConditionLogic()
		{
		}
	}
}
