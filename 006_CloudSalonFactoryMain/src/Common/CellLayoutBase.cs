/*
 * Keeps a set of column layouts in a HashtableList and, at construction, totals the minimum widths
 * of all of them and, separately, of the variable ones. When no list is passed, a subclass
 * supplies the layouts by overriding InitializeLayoutList. Row height, arrange height and the row
 * padding flag are kept alongside for callers.
 */
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Common
{
	/// <summary> CellLayoutBase에 대한 요약 설명입니다. </summary>
	public class CellLayoutBase
	{
		private float	minimumWidth;
		private float	variableWidth;
		protected float	rowHeight		= 20;
		protected float	arrangeHeight;
		protected bool rowPad;
		protected HashtableList layoutList;

		#region Constructor
		public CellLayoutBase() : this(null) {}
		public CellLayoutBase(HashtableList list) : this(list, false) { }

		public CellLayoutBase(HashtableList list, bool rowPad)
		{
			this.rowPad = rowPad;

			if (list == null)
			{ 
				//template method 패턴 사용, subclass에게 시트 항목 생성 관련 초기화함.
				InitializeLayoutList();
			}
			else
			{
				layoutList	= list;
			}

			minimumWidth		= 0;
			// The totals are computed once here. For example, a fixed 50 layout and a variable 30
			// layout give MinimumWidth 80 and VariableWidth 30.
			foreach (Layout layout in layoutList.Values)
			{
				minimumWidth	+= layout.MinWidth;
				if (layout.Variable)
				{
					variableWidth += layout.MinWidth;
				}
			}
		}

		//template method 패턴 사용.
		protected virtual void InitializeLayoutList() 
		{
			layoutList = new HashtableList();
		}

		#endregion

		#region 속성
		public float MinimumWidth
		{
			get
			{
				return minimumWidth;
			}
		}

		public float VariableWidth
		{
			get
			{
				return variableWidth;
			}
		}

		public float RowHeight
		{
			get
			{
				return rowHeight;
			}
			set
			{
				rowHeight = value;
			}
		}

		public float ArrangeHeight
		{
			get
			{
				return arrangeHeight;
			}
			set
			{
				arrangeHeight = value;
			}
		}

		public bool RowPad
		{
			get
			{
				return rowPad;
			}
		}
		#endregion

		/// <summary>
		/// 현재 레이아웃 목록을 반환함
		/// </summary>
		public HashtableList GetLayoutList()
		{
			return this.layoutList;
		}


		/// <summary> 레이아웃 정의 </summary>
		public class Layout
		{
			private	float	minWidth;
			private bool variable;

			/// <summary> 해당 상황에 대한 레이아웃 초기화 </summary>
			public Layout(float minWidth, bool variable)
			{
				this.minWidth = minWidth;
				this.variable = variable;
			}


			#region 속성
			public float MinWidth
			{
				get
				{
					return this.minWidth;
				}
				// Changing this later does not update the owner's MinimumWidth or VariableWidth.
				set
				{
                    this.minWidth = value;
				}
			}

			public bool Variable
			{
				get
				{
					return this.variable;
				}
				set
				{
					this.variable = value;
				}
			}

			
			#endregion
		}
	}
}
