/*
 * Wraps a caller-supplied ListView in detail view and controls it through plain row and sub-item
 * indices. Init must run first: it clears all columns and rows, then builds one column for each
 * _LVHEADINFO entry. AddItem and SetItem fill rows from string arrays, in which element 0 is the
 * item text and later elements are sub-items. The other members read or set text, colours,
 * selection and images by index.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace nsListViewClass
{
	#region struct _LVHEADINFO
	/// <summary>
	/// One column header, giving its text, its width in pixels and its text alignment.
	/// </summary>
	public struct _LVHEADINFO {
		public string g_strName;
		public int g_lWide;
		public HorizontalAlignment g_AlignH;
		public _LVHEADINFO( string strName , int lWide , HorizontalAlignment AlignH ) {
			g_strName	= strName;
			g_lWide		= lWide;
			g_AlignH	= AlignH;
		}
	}
	#endregion
public class LISTVIEWCLASS {
	#region 変数
	ListView	m_listview;
	#endregion
	public LISTVIEWCLASS( ListView lv ) {
		m_listview = lv;
	}
	public void Init( bool isCheck , bool isMulti , bool isGridLines , _LVHEADINFO[] head ) {
		m_listview.Clear();
		m_listview.View = View.Details;
		m_listview.GridLines = isGridLines;
		m_listview.FullRowSelect = true;
		m_listview.HideSelection = false;
		m_listview.CheckBoxes = isCheck;
		m_listview.MultiSelect = isMulti;
		foreach( _LVHEADINFO inf in head ) {
			m_listview.Columns.Add( inf.g_strName , inf.g_lWide , inf.g_AlignH );
		}
		m_listview.Items.Clear();
	}
	public void AddItem( string[] strItem , int lIndex , int lImgIndex , string strTooltip ) {
		int	li = 0;
		ListViewItem lvi = new ListViewItem();
		
		// Turned off so that colours set with SetBackColorSub on single sub-items are shown
		// instead of the row style.
		lvi.UseItemStyleForSubItems = false;

		foreach( String str in strItem ) {
			if( li == 0 ) {
				lvi.Text = str;
				// -1 leaves the image unset, and -1 for lIndex appends the row instead of
				// inserting it.
				if( lImgIndex != -1 ) {
					lvi.ImageIndex = lImgIndex;
				}
			} else  {
				lvi.SubItems.Add( str );
			}
			li ++;
		}
		if( strTooltip != "" ) {
			// Item tooltips are switched on for the whole list the first time any row gets a
			// tooltip and are never switched off here.
			m_listview.ShowItemToolTips = true;
			lvi.ToolTipText = strTooltip;
		}
		if( lIndex != -1 ) {
			m_listview.Items.Insert( lIndex, lvi );
		} else {
			m_listview.Items.Add( lvi );
		}
	}
	public void SetItem( string[] strItem , int lIndex , int lImgIndex, string strTooltip ) {
		int	li = 0;

		if( lIndex != -1 ) {
			ListViewItem lvi = m_listview.Items[ lIndex ];
			foreach( String str in strItem ) {
				// Existing cells are overwritten and extra strings are appended. Cells beyond the
				// array's length are kept, so a shorter array leaves old trailing text in place.
				if( li < lvi.SubItems.Count ) {
					lvi.SubItems[ li ].Text = str;
				} else {
					lvi.SubItems.Add( str );
				}
				li ++;
			}
			if( lImgIndex != -1 ) {
				lvi.ImageIndex = lImgIndex;
			}
			if( strTooltip != "" ) {
				m_listview.ShowItemToolTips = true;
				lvi.ToolTipText = strTooltip;
			}
		} else {
			// With -1 the row is appended through AddItem.
			AddItem( strItem , lIndex ,lImgIndex , strTooltip);
		}
		
		// Only SetItem resizes the columns to their header text; AddItem leaves the widths as they
		// are.
		AutoResizeColumns();
	}
	public void SetSubItem( string strItem , int lIndex , int lSubindex ) {
		m_listview.Items[ lIndex ].SubItems[ lSubindex ].Text = strItem;
	}
	public string GetSubItem( int lIndex , int lSubindex ) {
		return( m_listview.Items[ lIndex ].SubItems[ lSubindex ].Text );
	}
	public int GetItemCount() {
		return( m_listview.Items.Count );
	}
	public void EnsureView( int lIndex ) {
		m_listview.Items[ lIndex ].EnsureVisible();
	}
	public void SetBackColor( int lIndex , Color color ) {
		m_listview.Items[ lIndex ].BackColor = color;
	}
	public void SetBackColorSub( int lIndex ,int lSubindex, Color color ) {
		m_listview.Items[ lIndex ].SubItems[ lSubindex ].BackColor = color;
	}
	public Color GetBackColor( int lIndex  ) {
		return( m_listview.Items[ lIndex ].BackColor );
	}
	public Color GetBackColorSub( int lIndex ,int lSubindex ) {
		return( m_listview.Items[ lIndex ].SubItems[ lSubindex ].BackColor );
	}
	public void AutoResizeColumns() {
		m_listview.AutoResizeColumns( ColumnHeaderAutoResizeStyle.HeaderSize );
	}
	public bool SelectIndex( int lIndex , bool isSelect ) {
		bool	bret;
		
		// Returns the selection state before the change, so a caller can restore it later.
		bret = m_listview.Items[ lIndex ].Selected;		
		
		m_listview.Items[ lIndex ].Selected = isSelect;
		
		return( bret );
	}

	public int GetSelectIndex(int lOffset ) {
		int		li, lItemMax;
		int		lIndex = -1;
		lItemMax = GetItemCount();
		
		// Finds the first selected row at or after lOffset and returns -1 when there is none; with
		// rows 2 and 5 selected and offset 3, it returns 5.
		for( li = lOffset ; li < lItemMax ; li ++ ) {
			if( m_listview.Items[ li ].Selected ) {
				lIndex = li;
				break;
			}
		}
		return( lIndex );
	}
	public int GetImageIndex( int lIndex ) {
		return( m_listview.Items[ lIndex ].ImageIndex );
	}
	public void RemoveItem( int lIndex ) {
		m_listview.Items.RemoveAt( lIndex );
	}
	public void Sort() {
		m_listview.Sort();
	}
}
}
