namespace PdfEditer
{
		// The GdiObjTypes enumeration allows us to specify what type each of our shapes are
public enum GdiObjTypes
{
	Base,
	Points,
	Line,
	Rectangle,
	Ellipse,
	Image,
	Text
}

		// The GdiPointTypes enumeration allows us to state whether the shape is drawn with the lines of a pen, or the surface of a brush
public enum GdiPointTypes
{
	Pen,
	Brush
}

/// <summary>
/// Gdi marks page objects drawn by this tool; Base covers everything else.
/// </summary>
public enum PdfObjTypes
{
	Base,
	Gdi
}

        // The UserCtlType enumeration allows us to state what user control is currently being used
public enum UserCtlType
{
	    /// <summary>
	    /// Move is the only value that neither draws nor adds an object.
	    /// </summary>
	    Move,
	    DrawPen,
	    DrawBrush,
	    /// <summary>
	    /// Rubber is grouped with the drawing tools, though it appears to erase rather than draw.
	    /// </summary>
	    DrawRubber,
	    DrawLine, 
	    DrawRect, 
	    DrawEllipse,
        AddImage,
        AddText
}
}
