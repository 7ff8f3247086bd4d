/*
 * Tells, for one Icon, which named icon its node stands for. Each Boolean property opens its own
 * ReadableUsableTransaction on the node set reached through typedRuleSet.WritableNodeSet. It reads
 * the node's string with GetStringFromKeys and compares it with one fixed literal. No state is
 * kept between calls, so testing several properties in a row opens one transaction per test, and
 * the node set may change between them. The literals are all distinct, so for a single read at
 * most one property can be true, and a string matching none of them makes every property false.
 */
using System;
using Norrizo.Ralvivia;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.TypedRuleSet
{
public partial class Icon : __TypedRuleSetObject
{
	/// <summary>
	/// Compares the node's string with "General_sphere_blue" using C# string equality, which is
	/// ordinal and case-sensitive, so "general_sphere_blue" or "General_Sphere_Blue" returns false.
	/// </summary>
	public Boolean IsGeneral_sphere_blue
	{
		get
		{
			// The using statement disposes the transaction as the getter returns, even when
			// GetStringFromKeys throws, so a failed read leaves no transaction open.
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "General_sphere_blue";
		}
	}
	
	/// <summary>
	/// For a node whose string is "General_sphere_bronze", this returns true while
	/// IsGeneral_sphere_blue returns false. Each of the two checks runs in its own transaction, and
	/// they share nothing but the node.
	/// </summary>
	public Boolean IsGeneral_sphere_bronze
	{
		get
		{
			// The comparison is evaluated inside the using block, so the string is read while this
			// transaction is open, and the Boolean is fixed before the transaction is disposed.
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "General_sphere_bronze";
		}
	}
	
	/// <summary>
	/// If GetStringFromKeys returns null, == against the literal yields false rather than throwing,
	/// so a node with no key string reads as none of these icons.
	/// </summary>
	public Boolean IsGeneral_sphere_green
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "General_sphere_green";
		}
	}
	
	public Boolean IsGeneral_sphere_purple
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "General_sphere_purple";
		}
	}
	
	/// <summary>
	/// "General_sphere_yellowgreen" is matched as a whole. A string of "General_sphere_yellow" does
	/// not make this true, and a string of "General_sphere_yellowgreen" leaves
	/// IsGeneral_sphere_green false.
	/// </summary>
	public Boolean IsGeneral_sphere_yellowgreen
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "General_sphere_yellowgreen";
		}
	}
	
	/// <summary>
	/// The General_square properties follow the same pattern as the General_sphere ones; only the
	/// property name and its literal change, and the two must be kept in step when copying one.
	/// </summary>
	public Boolean IsGeneral_square_bronze
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "General_square_bronze";
		}
	}
	
	/// <summary>
	/// No trimming or normalising is done before the compare, so a stored "General_square_darkred "
	/// with a trailing space returns false.
	/// </summary>
	public Boolean IsGeneral_square_darkred
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "General_square_darkred";
		}
	}
	
	public Boolean IsGeneral_square_green
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "General_square_green";
		}
	}
	
	public Boolean IsGeneral_square_purple
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "General_square_purple";
		}
	}
	
	public Boolean IsGeneral_square_white
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "General_square_white";
		}
	}
	
	/// <summary>
	/// Each property depends only on the literal in its own getter, so the order in which these
	/// properties appear has no effect on their results.
	/// </summary>
	public Boolean IsGeneral_square_yellow
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "General_square_yellow";
		}
	}
	
	/// <summary>
	/// The prefix is part of the compared text, so "Graphics_degrade_white" must match from its
	/// first character; a value of "degrade_white" alone returns false.
	/// </summary>
	public Boolean IsGraphics_degrade_white
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Graphics_degrade_white";
		}
	}
	
	public Boolean IsGraphics_flash_red
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Graphics_flash_red";
		}
	}
	
	/// <summary>
	/// A node holding "Graphics_square_blue" makes this property true but leaves every General_
	/// property false, even IsGeneral_sphere_blue, because the prefixes differ.
	/// </summary>
	public Boolean IsGraphics_square_blue
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Graphics_square_blue";
		}
	}
	
	public Boolean IsGraphics_square_bronze
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Graphics_square_bronze";
		}
	}
	
	public Boolean IsGraphics_square_grey
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Graphics_square_grey";
		}
	}
	
	public Boolean IsGraphics_square_purple
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Graphics_square_purple";
		}
	}
	
	public Boolean IsGraphics_square_red
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Graphics_square_red";
		}
	}
	
	public Boolean IsGraphics_square_yellow
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Graphics_square_yellow";
		}
	}
	
	/// <summary>
	/// The Graphics_star properties differ from the Graphics_square ones only in the middle word. A
	/// value of "Graphics_star_blue" therefore matches here and not IsGraphics_square_blue.
	/// </summary>
	public Boolean IsGraphics_star_blue
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Graphics_star_blue";
		}
	}
	
	public Boolean IsGraphics_star_bronze
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Graphics_star_bronze";
		}
	}
	
	public Boolean IsGraphics_star_grey
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Graphics_star_grey";
		}
	}
	
	public Boolean IsGraphics_star_pink
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Graphics_star_pink";
		}
	}
	
	public Boolean IsGraphics_star_purple
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Graphics_star_purple";
		}
	}
	
	public Boolean IsGraphics_star_red
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Graphics_star_red";
		}
	}
	
	public Boolean IsGraphics_star_yellow
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Graphics_star_yellow";
		}
	}
	
	/// <summary>
	/// Single-word names are still exact comparisons, so "Hands" or "hand" return false here.
	/// </summary>
	public Boolean IsHand
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Hand";
		}
	}
	
	public Boolean IsHelp
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Help";
		}
	}
	
	/// <summary>
	/// Each getter builds a new transaction on the same NodeSet, so reading IsHome and then IsHelp
	/// performs two separate reads of the node's string.
	/// </summary>
	public Boolean IsHome
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Home";
		}
	}
	
	public Boolean IsInfo
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Info";
		}
	}
	
	public Boolean IsKey
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Key";
		}
	}
	
	public Boolean IsLamp
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Lamp";
		}
	}
	
	/// <summary>
	/// IsLast only tests the node's string for the literal "Last"; it does not look at the node's
	/// position among other icons.
	/// </summary>
	public Boolean IsLast
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Last";
		}
	}
	
	public Boolean IsLock
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Lock";
		}
	}
	
	public Boolean IsMagic
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Magic";
		}
	}
	
	public Boolean IsMail
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Mail";
		}
	}
	
	public Boolean IsMailbox
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Mailbox";
		}
	}
	
	public Boolean IsMicrophone
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Microphone";
		}
	}
	
	/// <summary>
	/// The digit is part of the literal, so a string of "Monitor" alone returns false here.
	/// </summary>
	public Boolean IsMonitor_2
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Monitor_2";
		}
	}
	
	public Boolean IsMusic
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Music";
		}
	}
	
	public Boolean IsNet
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Net";
		}
	}
	
	/// <summary>
	/// Like IsLast, IsNext compares text only; "Next" must match exactly, including its capital N.
	/// </summary>
	public Boolean IsNext
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Next";
		}
	}
	
	public Boolean IsNotebook
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Notebook";
		}
	}
	
	/// <summary>
	/// The literal is a capital O followed by a lowercase k, so "OK" or "ok" returns false.
	/// </summary>
	public Boolean IsOk
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Ok";
		}
	}
	
	public Boolean IsPaint
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Paint";
		}
	}
	
	/// <summary>
	/// Underscore and capitals are both significant: "Paper_Clip" matches, but "Paper Clip" or
	/// "paper_clip" do not.
	/// </summary>
	public Boolean IsPaper_Clip
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Paper_Clip";
		}
	}
	
	public Boolean IsPaste
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Paste";
		}
	}
	
	public Boolean IsPause
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Pause";
		}
	}
	
	public Boolean IsPen
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Pen";
		}
	}
	
	public Boolean IsPhoto_Camera
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Photo_Camera";
		}
	}
	
	public Boolean IsPlane
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Plane";
		}
	}
	
	public Boolean IsPlay
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Play";
		}
	}
	
	public Boolean IsPreview
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Preview";
		}
	}
	
	public Boolean IsPrinter
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Printer";
		}
	}
	
	public Boolean IsPyramid
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Pyramid";
		}
	}
	
	/// <summary>
	/// A node holding "Refresh_Window" makes IsRefresh_Window true and this property false, because
	/// == tests full equality and not a prefix.
	/// </summary>
	public Boolean IsRefresh
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Refresh";
		}
	}
	
	public Boolean IsRefresh_Window
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Refresh_Window";
		}
	}
	
	/// <summary>
	/// "Reload" is compared on its own and is unrelated to the two Refresh literals, so only one of
	/// IsRefresh, IsRefresh_Window and IsReload can be true for a given read.
	/// </summary>
	public Boolean IsReload
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Reload";
		}
	}
	
	public Boolean IsRemove
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Remove";
		}
	}
	
	public Boolean IsRewind
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Rewind";
		}
	}
	
	/// <summary>
	/// "Sand_Clock" needs the underscore; a stored "SandClock" makes every property here false.
	/// </summary>
	public Boolean IsSand_Clock
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Sand_Clock";
		}
	}
	
	public Boolean IsScissors
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Scissors";
		}
	}
	
	public Boolean IsServer
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Server";
		}
	}
	
	public Boolean IsShopping_Cart
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Shopping_Cart";
		}
	}
	
	/// <summary>
	/// Equality is whole-string, so a node holding "Sphere_Blue_10" makes IsSphere_Blue_10 true and
	/// this property false, even though "Sphere_Blue_1" is its prefix.
	/// </summary>
	public Boolean IsSphere_Blue_1
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Sphere_Blue_1";
		}
	}
	
	/// <summary>
	/// The numbered Sphere_Blue properties compare text and not numbers. "Sphere_Blue_010" matches
	/// neither this property nor any other.
	/// </summary>
	public Boolean IsSphere_Blue_10
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Sphere_Blue_10";
		}
	}
	
	/// <summary>
	/// Each numbered variant has its own literal. A caller that needs to know whether the icon is
	/// any Sphere_Blue variant must test each property, opening one transaction per test.
	/// </summary>
	public Boolean IsSphere_Blue_2
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Sphere_Blue_2";
		}
	}
	
	public Boolean IsSphere_Blue_3
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Sphere_Blue_3";
		}
	}
	
	public Boolean IsSphere_Blue_4
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Sphere_Blue_4";
		}
	}
	
	/// <summary>
	/// Every call opens a new transaction and reads the string again. If the node set may change
	/// between reads and one consistent answer is needed, the caller must keep the first result
	/// itself.
	/// </summary>
	public Boolean IsSphere_Blue_5
	{
		get
		{
			using(ReadableUsableTransaction __transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) // Safelock.
				return this.Node.GetStringFromKeys(__transaction) == "Sphere_Blue_5";
		}
	}
}

}
