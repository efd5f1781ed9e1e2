/// <summary>
/// Holds the form's pages, current page index and finished flag. Setting pageIndex always raises
/// eChangedPageIndex, and setting finished to true raises eFinished. Neither event is null-checked,
/// so handlers must be attached first, as kgFormVC.setup does.
/// </summary>
public class kgForm : kgIForm
{	
	private kgIFormPage[] _pages = new kgIFormPage[0];
	private int _pageIndex = 0;
	private bool _finished = false;
	
	public kgForm( kgIFormPage[] myPages ){
		_pages = myPages;
	}
	
	public event CallBackDelegate eChangedPageIndex;
	
	public event CallBackDelegate eFinished;
	
	public bool finished
	{
		get { return _finished; }
		set { _finished = value; if (value == true) {eFinished();}}
	}
	
	public kgIFormPage[] pages
	{
		get { return _pages; }
	}
	
	public int pageIndex
	{
		get { return _pageIndex; }
		set { _pageIndex = value; eChangedPageIndex(); }
	}

}
