/*
 * Exposes a list of Access objects bound to one TypedRuleSet as columns, bulk writes and sorts.
 * Each column getter walks the list in order and builds a new List with one entry per access, so
 * index i of any column belongs to the same access. Each Set...AcrossList method assigns one value
 * to every access inside a TypedRuleSetBuffer scope and calls Send once after the loop. SortBy
 * methods hand a static Comparison to the inherited Sort and cast its result back to Accesses. The
 * IpFilterings and LinksBetweenAccessAndRole getters lead to related typed collections that share
 * the same TypedRuleSet.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.TypedRuleSet
{
   /// <summary>
   /// Typed collection whose element type and owning rule set come from the base list; every member
   /// here reads or writes through the Access objects it enumerates.
   /// </summary>
   public class Accesses : __TypedRuleSetObjectList< Access >
   {
      /// <summary>
      /// Builds the collection over an existing UniqueLinkedList; the list is handed to the base as
      /// is, with no filtering or copying in this class.
      /// </summary>
      internal Accesses( TypedRuleSet typedRuleSet
                       , UniqueLinkedList< Access > enumerator
                       ) : base( typedRuleSet, enumerator )
      {
      }

      /// <summary>
      /// Overload for callers holding a plain List, such as results gathered elsewhere; it also
      /// goes straight to the base constructor.
      /// </summary>
      internal Accesses( TypedRuleSet typedRuleSet
                       , List< Access > enumerator
                       ) : base( typedRuleSet, enumerator )
      {
      }

      public Root Root
      {
         get
         {
            // Delegates to the rule set held by the base, so every Accesses built from the same
            // TypedRuleSet reports the same Root.
            return typedRuleSet.Root;
         }
      }

      // *********************** Login **************

      public List< string > Logins
      {
         get
         {
            // A new list is built on each get, so the result is a snapshot: later edits to the
            // accesses or to this collection do not show up in it.
            var logins = new List< string >( );

            // Enumeration order of the collection decides output order; an empty collection yields
            // an empty list, not null.
            foreach ( var access in this )
            {
               logins.Add( access.Login );
            }

            return logins;
         }
      }

      /// <summary>
      /// string.Compare is culture-aware and ranks null before any non-null string, so accesses
      /// without a login sort first; two null logins compare equal.
      /// </summary>
      static Comparison< Access > comparer_by_login = ( (access1, access2) => string.Compare( access1.Login, access2.Login ) );
      public Accesses SortByLogin( )
      {
         // Sort's result is cast to Accesses, which holds only as long as the inherited Sort
         // returns an instance of this derived type; otherwise the cast throws
         // InvalidCastException.
         return ( Accesses ) Sort( comparer_by_login );
      }

      // ******************* Password **************

      public List< string > Passwords
      {
         get
         {
            var passwords = new List< string >( );

            foreach ( var access in this )
            {
               passwords.Add( access.Password );
            }

            return passwords;
         }
      }

      /// <summary>
      /// Opens a buffer on the rule set, sets Password on each access, then sends the buffer, so
      /// the per-access assignments are grouped into one send instead of being issued one by one.
      /// </summary>
      public void SetPasswordAcrossList( string value )
      {
         using ( var buffer = new TypedRuleSetBuffer( typedRuleSet ) )
         {
            foreach ( var access in this )
            {
               access.Password = value;
            }

            // Send is inside the using block, so it runs before the buffer is disposed; if a
            // setter throws mid-loop, Send is skipped but Dispose still runs.
            buffer.Send( );
         }
      }

      static Comparison< Access > comparer_by_password = ( (access1, access2) => string.Compare( access1.Password, access2.Password ) );
      public Accesses SortByPassword( )
      {
         return ( Accesses ) Sort( comparer_by_password );
      }

      // ****************** UpperCaseLogin **********

      public List< string > UpperCaseLogins
      {
         get
         {
            var upperCaseLogins = new List< string >( );

            foreach ( var access in this )
            {
               upperCaseLogins.Add( access.UpperCaseLogin );
            }

            return upperCaseLogins;
         }
      }

      /// <summary>
      /// Uses the same culture-aware, null-first string ordering as the login comparer, applied to
      /// the UpperCaseLogin value of each access.
      /// </summary>
      static Comparison< Access > comparer_by_upperCaseLogin = ( (access1, access2) => string.Compare( access1.UpperCaseLogin, access2.UpperCaseLogin ) );
      public Accesses SortByUpperCaseLogin( )
      {
         return ( Accesses ) Sort( comparer_by_upperCaseLogin );
      }

      // *************** InvalidPassword ************

      public List< bool > InvalidPasswords
      {
         get
         {
            // Bool columns have a bulk setter but no SortBy method in this class.
            var boolInvalidPasswords = new List< bool >( );

            foreach ( var access in this )
            {
               boolInvalidPasswords.Add( access.InvalidPassword );
            }

            return boolInvalidPasswords;
         }
      }

      /// <summary>
      /// Same buffered pattern as SetPasswordAcrossList; an empty collection still creates and
      /// sends a buffer with no assignments in it.
      /// </summary>
      public void SetInvalidPasswordAcrossList( bool value )
      {
         using ( var buffer = new TypedRuleSetBuffer( typedRuleSet ) )
         {
            foreach ( var access in this )
            {
               access.InvalidPassword = value;
            }

            buffer.Send( );
         }
      }

      // ******************* Logged *****************

      public List< bool > Loggeds
      {
         get
         {
            var boolLoggeds = new List< bool >( );

            foreach ( var access in this )
            {
               boolLoggeds.Add( access.Logged );
            }

            return boolLoggeds;
         }
      }

      /// <summary>
      /// Marks every access in the list as logged or not in a single buffered send.
      /// </summary>
      public void SetLoggedAcrossList( bool value )
      {
         using ( var buffer = new TypedRuleSetBuffer( typedRuleSet ) )
         {
            foreach ( var access in this )
            {
               access.Logged = value;
            }

            buffer.Send( );
         }
      }

      // ****************** Authorized **************

      public List< bool > Authorizeds
      {
         get
         {
            var boolAuthorizeds = new List< bool >( );

            foreach ( var access in this )
            {
               boolAuthorizeds.Add( access.Authorized );
            }

            return boolAuthorizeds;
         }
      }

      public void SetAuthorizedAcrossList( bool value )
      {
         using ( var buffer = new TypedRuleSetBuffer( typedRuleSet ) )
         {
            foreach ( var access in this )
            {
               access.Authorized = value;
            }

            buffer.Send( );
         }
      }

      // ******************* DenyingReason **********

      public List< string > DenyingReasons
      {
         get
         {
            var denyingReasons = new List< string >( );

            foreach ( var access in this )
            {
               denyingReasons.Add( access.DenyingReason );
            }

            return denyingReasons;
         }
      }

      public void SetDenyingReasonAcrossList( string value )
      {
         using ( var buffer = new TypedRuleSetBuffer( typedRuleSet ) )
         {
            foreach ( var access in this )
            {
               access.DenyingReason = value;
            }

            buffer.Send( );
         }
      }

      /// <summary>
      /// Null reasons come first, then the rest in culture order, so accesses with no denial reason
      /// head the sorted list.
      /// </summary>
      static Comparison< Access > comparer_by_denyingReason = ( (access1, access2) => string.Compare( access1.DenyingReason, access2.DenyingReason ) );
      public Accesses SortByDenyingReason( )
      {
         return ( Accesses ) Sort( comparer_by_denyingReason );
      }

      // *************** GrantedOn ******************

      public List< DateTime? > GrantedOns
      {
         get
         {
            var datetimeGrantedOns = new List< DateTime? >( );

            foreach ( var access in this )
            {
               datetimeGrantedOns.Add( access.GrantedOn );
            }

            return datetimeGrantedOns;
         }
      }

      public void SetGrantedOnAcrossList( DateTime? value )
      {
         using ( var buffer = new TypedRuleSetBuffer( typedRuleSet ) )
         {
            foreach ( var access in this )
            {
               access.GrantedOn = value;
            }

            buffer.Send( );
         }
      }

      /// <summary>
      /// Nulls first, then chronological. Tracing one case: both null gives 0 at the first test;
      /// null against a value gives -1; a value against null gives 1; 2020 against 2019 reaches the
      /// last test and gives 1, so the earlier date sorts first.
      /// </summary>
      static Comparison< Access > comparer_by_GrantedOn = ( (access1, access2) => access1.GrantedOn == access2.GrantedOn   ? 0 :
                                                                                  access1.GrantedOn == null               ? -1 :
                                                                                  access2.GrantedOn == null               ? 1 :
                                                                                  access1.GrantedOn > access2.GrantedOn   ? 1 : -1 );
      public Accesses SortByGrantedOn( )
      {
         return ( Accesses ) Sort( comparer_by_GrantedOn );
      }

      // ************ GuiVersion ********************

      public List< string > GuiVersions
      {
         get
         {
            var guiVersions = new List< string >( );

            foreach ( var access in this )
            {
               guiVersions.Add( access.GuiVersion );
            }

            return guiVersions;
         }
      }

      public void SetGuiVersionAcrossList( string value )
      {
         using ( var buffer = new TypedRuleSetBuffer( typedRuleSet ) )
         {
            foreach ( var access in this )
            {
               access.GuiVersion = value;
            }

            buffer.Send( );
         }
      }

      /// <summary>
      /// Versions compare as text, not as numbers: "10" sorts before "9" because its first
      /// character '1' ranks below '9'.
      /// </summary>
      static Comparison< Access > comparer_by_GuiVersion = ( (access1, access2) => string.Compare( access1.GuiVersion, access2.GuiVersion ) );
      public Accesses SortByGuiVersion( )
      {
         return ( Accesses ) Sort( comparer_by_GuiVersion );
      }

      // *************** LastUsedIP *****************

      public List< string > LastUsedIPs
      {
         get
         {
            var lastUsedIPs = new List< string >( );

            foreach ( var access in this )
            {
               lastUsedIPs.Add( access.LastUsedIP );
            }

            return lastUsedIPs;
         }
      }

      public void SetLastUsedIPAcrossList( string value )
      {
         using ( var buffer = new TypedRuleSetBuffer( typedRuleSet ) )
         {
            foreach ( var access in this )
            {
               access.LastUsedIP = value;
            }

            buffer.Send( );
         }
      }

      static Comparison< Access > comparer_by_LastUsedIP = ( (access1, access2) => string.Compare( access1.LastUsedIP, access2.LastUsedIP ) );
      public Accesses SortByLastUsedIP( )
      {
         return ( Accesses ) Sort( comparer_by_LastUsedIP );
      }

      // **************** LastUsedPort ****************

      public List< Int32? > LastUsedPorts
      {
         get
         {
            var integerLastUsedPorts = new List< Int32? >( );

            foreach ( var access in this )
            {
               integerLastUsedPorts.Add( access.LastUsedPort );
            }

            return integerLastUsedPorts;
         }
      }

      public void SetLastUsedPortAcrossList( Int32? value )
      {
         using ( var buffer = new TypedRuleSetBuffer( typedRuleSet ) )
         {
            foreach ( var access in this )
            {
               access.LastUsedPort = value;
            }

            buffer.Send( );
         }
      }

      /// <summary>
      /// Same null-first pattern as the date comparers, on nullable ints: ports null, 80 and 443
      /// sort as null, 80, 443.
      /// </summary>
      static Comparison< Access > comparer_by_LastUsedPort = ( (access1, access2) => access1.LastUsedPort == access2.LastUsedPort   ? 0 :
                                                                                     access1.LastUsedPort == null               ? -1 :
                                                                                     access2.LastUsedPort == null               ? 1 :
                                                                                     access1.LastUsedPort > access2.LastUsedPort   ? 1 : -1 );
      public Accesses SortByLastUsedPort( )
      {
         return ( Accesses ) Sort( comparer_by_LastUsedPort );
      }

      // ***************** LastSessionIn ****************

      public List< DateTime? > LastSessionIns
      {
         get
         {
            var datetimeLastSessionIns = new List< DateTime? >( );

            foreach ( var access in this )
            {
               datetimeLastSessionIns.Add( access.LastSessionIn );
            }

            return datetimeLastSessionIns;
         }
      }

      public void SetLastSessionInAcrossList( DateTime? value )
      {
         using ( var buffer = new TypedRuleSetBuffer( typedRuleSet ) )
         {
            foreach ( var access in this )
            {
               access.LastSessionIn = value;
            }

            buffer.Send( );
         }
      }

      /// <summary>
      /// Nulls first, then the oldest session start first; equal timestamps return 0, and their
      /// relative order then depends on the inherited Sort.
      /// </summary>
      static Comparison< Access > comparer_by_LastSessionIn = ( (access1, access2) => access1.LastSessionIn == access2.LastSessionIn   ? 0 :
                                                                                     access1.LastSessionIn == null               ? -1 :
                                                                                     access2.LastSessionIn == null               ? 1 :
                                                                                     access1.LastSessionIn > access2.LastSessionIn   ? 1 : -1 );
      public Accesses SortByLastSessionIn( )
      {
         return ( Accesses ) Sort( comparer_by_LastSessionIn );
      }

      // ********************** LastSessionOut ***********

      public List< DateTime? > LastSessionOuts
      {
         get
         {
            var datetimeLastSessionOuts = new List< DateTime? >( );

            foreach ( var access in this )
            {
               datetimeLastSessionOuts.Add( access.LastSessionOut );
            }

            return datetimeLastSessionOuts;
         }
      }

      public void SetLastSessionOutAcrossList( DateTime? value )
      {
         using ( var buffer = new TypedRuleSetBuffer( typedRuleSet ) )
         {
            foreach ( var access in this )
            {
               access.LastSessionOut = value;
            }

            buffer.Send( );
         }
      }

      /// <summary>
      /// Same ordering as LastSessionIn, applied to session end times, so accesses with no recorded
      /// logout lead the list.
      /// </summary>
      static Comparison< Access > comparer_by_LastSessionOut = ( (access1, access2) => access1.LastSessionOut == access2.LastSessionOut   ? 0 :
                                                                                     access1.LastSessionOut == null               ? -1 :
                                                                                     access2.LastSessionOut == null               ? 1 :
                                                                                     access1.LastSessionOut > access2.LastSessionOut   ? 1 : -1 );
      public Accesses SortByLastSessionOut( )
      {
         return ( Accesses ) Sort( comparer_by_LastSessionOut );
      }

      // ********* CreationDate *****************

      public List< DateTime? > CreationDates
      {
         get
         {
            var datetimeCreationDates = new List< DateTime? >( );

            foreach ( var access in this )
            {
               datetimeCreationDates.Add( access.CreationDate );
            }

            return datetimeCreationDates;
         }
      }

      public void SetCreationDateAcrossList( DateTime? value )
      {
         using ( var buffer = new TypedRuleSetBuffer( typedRuleSet ) )
         {
            foreach ( var access in this )
            {
               access.CreationDate = value;
            }

            buffer.Send( );
         }
      }

      /// <summary>
      /// Accesses with no creation date come first, then the oldest creation first.
      /// </summary>
      static Comparison< Access > comparer_by_CreationDate = ( (access1, access2) => access1.CreationDate == access2.CreationDate   ? 0 :
                                                                                     access1.CreationDate == null               ? -1 :
                                                                                     access2.CreationDate == null               ? 1 :
                                                                                     access1.CreationDate > access2.CreationDate   ? 1 : -1 );
      public Accesses SortByCreationDate( )
      {
         return ( Accesses ) Sort( comparer_by_CreationDate );
      }

      // ********* AccessAllAppliRoles **********

      public List< bool > AccessAllAppliRoleses
      {
         // The property name adds "es" to the field name AccessAllAppliRoles; it yields one bool
         // per access in list order.
         get
         {
            var boolAccessAllAppliRoleses = new List< bool >( );

            foreach ( var access in this )
            {
               boolAccessAllAppliRoleses.Add( access.AccessAllAppliRoles );
            }

            return boolAccessAllAppliRoleses;
         }
      }

      /// <summary>
      /// Grants or removes the all-roles flag on every access in one buffered send.
      /// </summary>
      public void SetAccessAllAppliRolesAcrossList( bool value )
      {
         using ( var buffer = new TypedRuleSetBuffer( typedRuleSet ) )
         {
            foreach ( var access in this )
            {
               access.AccessAllAppliRoles = value;
            }

            buffer.Send( );
         }
      }

      // ***************** Anonymous *****************

      public List< bool > Anonymouses
      {
         get
         {
            var boolAnonymouses = new List< bool >( );

            foreach ( var access in this )
            {
               boolAnonymouses.Add( access.Anonymous );
            }

            return boolAnonymouses;
         }
      }

      /// <summary>
      /// Sets Anonymous on each access; the values go out together when the buffer is sent after
      /// the loop.
      /// </summary>
      public void SetAnonymousAcrossList( bool value )
      {
         using ( var buffer = new TypedRuleSetBuffer( typedRuleSet ) )
         {
            foreach ( var access in this )
            {
               access.Anonymous = value;
            }

            buffer.Send( );
         }
      }

      // ***************** IpFiltering *****************

      public IpFilterings IpFilterings
      {
         get
         {
            // Results are gathered in a UniqueLinkedList, the same list type the first constructor
            // accepts, before being wrapped in an IpFilterings for the same rule set.
            var targetObjList = new UniqueLinkedList< IpFiltering >( );

            foreach ( var access in this )
            {
               // Reads the single IpFiltering of each access; whatever the property returns,
               // including null, is added to the list as is.
               var ipFiltering = access.IpFiltering;
               targetObjList.Add( ipFiltering );
            }

            return new IpFilterings( typedRuleSet, targetObjList );
         }
      }

      // *********** LinksBetweenAccessAndRole **********

      public LinksBetweenAccessAndRole LinksBetweenAccessAndRole
      {
         get
         {
            // Collects the link objects that join these accesses to roles, walking every access in
            // turn.
            var links = new UniqueLinkedList< LinkBetweenAccessAndRole >( );

            foreach ( var target in this )
            {
               // Walks the children of each access node under the LinkBetweenAccessAndRole__Access
               // structure entry; the typed foreach casts each child to LinkNode, so any other
               // node type there throws InvalidCastException.
               foreach ( LinkNode link in target.Node.Children( typedRuleSet.Structure.LinkBetweenAccessAndRole__Access ) )
               {
                  // Each child node is wrapped through LinkBetweenAccessAndRole.New on the same
                  // rule set, so the result holds one typed link per child found.
                  links.Add( LinkBetweenAccessAndRole.New( typedRuleSet, link ) );
               }
            }

            // An empty Accesses, or accesses without role links, gives an empty collection rather
            // than null.
            return new LinksBetweenAccessAndRole( typedRuleSet, links );
         }
      }

   }
}
