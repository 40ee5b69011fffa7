using System;
using System.Windows.Forms;

namespace nsDoubleBufferdListViewClass
{
  	///<summary>
	///Double buffered ListView
	///</summary>
	class DoubleBufferdListView : ListView
	{
	protected override bool DoubleBuffered {
		get { return true; }
		set { }
	}
	}

}
