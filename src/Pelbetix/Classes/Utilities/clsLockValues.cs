/*
 * Holds a set of enum-valued feature selections, together with counters, identifiers and text
 * fields, and builds two readable summaries from them. StringVersion walks the selections in a
 * fixed order and appends a short code for each enabled one to a single string. stringNameVersion
 * walks a similar set and collects one Persian label per enabled item. StrVersion, StrVersion7 and
 * StrNameVersion rebuild these results on every read, so they follow the current property values
 * and need no refresh call. Versions picks which properties are read: V8 (and NT2, for the code
 * string only) reads the En* properties, V7 reads the V7En* properties, and any other value gives
 * an empty string or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Documents;

namespace Utilities
{
    /// <summary>
    /// Setters store values as given, except Tablet and Demo, which normalize them. No setter
    /// checks one property against another, so keeping Versions consistent with the V8-style or
    /// V7-style properties is up to callers. Several getters (PersonalCount, the two UserLimet
    /// properties, ExecutionCount, Tablet, Demo, IsDemo) compute their result instead of simply
    /// returning a field.
    /// </summary>
    public class clsLockValues
    {

        public const string Read_Commercial_ERROR = "1#100";
        public const string Read_Stone_ERROR = "2#100";
        //--------------------------------------
        //--------------------------------------
        private string _StrVersion = string.Empty;
        /// <summary>
        /// Each read calls StringVersion and overwrites _StrVersion, so a value assigned through
        /// the setter is replaced on the next read. The result always matches the current
        /// selections.
        /// </summary>
        public string StrVersion
        {
            get
            {
                _StrVersion = StringVersion();
                return _StrVersion;
            }
            set { _StrVersion = value; }
        }


        /// <summary>
        /// The code is built by appending in a fixed order. Most segments start with a space, so a
        /// non-empty V8 result begins with a space. Count brackets such as "[10]" attach directly
        /// to the preceding code. Example: Commercial B1, Production T1, LevelAfloat F3, V18 تا10,
        /// Network E2 and UserLimited 5 give " B1 T1 F3[10] E2[5]", provided the later selections
        /// are all at their no-output members.
        /// </summary>
        private string StringVersion()
        {
            string Version = "";//V8
            // NT2 takes the same branch as V8 here. stringNameVersion accepts only V8, so for NT2
            // the code string has content while the label list is empty.
            if (Versions == EnVsions.V8 || Versions == EnVsions.NT2)
            {
                // The first segment added below therefore carries its own leading space; nothing
                // trims it at the end.
                Version = "";//"V8";
                // Any member other than non is appended by its enum name, including novinTaraz1,
                // BSnon and BS. An unnamed numeric value would be appended as its number.
                if (Commercial != EnCommercialStone.non)
                {
                    Version += " " + Commercial.ToString();
                }
                // Production non and T0 add nothing; only T1 and T2 produce a code.
                switch (Production)
                {
                    case EnProduction.T1:
                        Version += " T1";
                        break;
                    case EnProduction.T2:
                        Version += " T2";
                        break;
                    case EnProduction.T0:
                        break;
                }
                // LevelAfloat non (the field default) and F0 fall outside the cases and add
                // nothing.
                switch (LevelAfloat)
                {
                    case EnLevelAfloat.F3:
                        Version += " F3";
                        break;
                    case EnLevelAfloat.F1:
                        Version += " F1";
                        break;
                    case EnLevelAfloat.F2:
                        Version += " F2";
                        break;
                    case EnLevelAfloat.F4:
                        Version += " F4";
                        break;
                    case EnLevelAfloat.F5:
                        Version += " F5";
                        break;
                    case EnLevelAfloat.F6:
                        Version += " F6";
                        break;
                    case EnLevelAfloat.F7:
                        Version += " F7";
                        break;
                }
                // Only H1 to H3 produce a code. H0 (the field default), non and H4 to H10 add
                // nothing.
                switch (Stipend)
                {
                    case EnStipend.H1:
                        Version += " H1";
                        break;
                    case EnStipend.H2:
                        Version += " H2";
                        break;
                    case EnStipend.H3:
                        Version += " H3";
                        break;
                    case EnStipend.H0:
                        break;
                }
                // The bracketed limit has no leading space, so it sticks to the previous segment,
                // for example " F3[10]". non and بدون_محدودیت (the field default) add nothing;
                // PersonalCount maps those two to -1 and 0.
                switch (V18)
                {
                    case EnV18.non:
                        break;
                    case EnV18.تا10:
                        Version += "[10]";
                        break;
                    case EnV18.تا35:
                        Version += "[35]";
                        break;
                    case EnV18.تا5:
                        Version += "[5]";
                        break;
                    case EnV18.تا15:
                        Version += "[15]";
                        break;
                    case EnV18.تا20:
                        Version += "[20]";
                        break;
                    case EnV18.تا25:
                        Version += "[25]";
                        break;
                    case EnV18.تا30:
                        Version += "[30]";
                        break;
                    case EnV18.بدون_محدودیت:
                        break;
                }
                // Network non (the field default) and E0 add nothing; E1 to E4 add their code.
                switch (Network)
                {
                    case EnNetwork.E0:
                        break;
                    case EnNetwork.E1:
                        Version += " E1";
                        break;
                    case EnNetwork.E2:
                        Version += " E2";
                        break;
                    case EnNetwork.E3:
                        Version += " E3";
                        break;
                    case EnNetwork.E4:
                        Version += " E4";
                        break;
                }

                // The user count is attached only when Network has a member other than E0 and non.
                // Example: Network E2 with UserLimited 5 gives " E2[5]". With UserLimited 0 only "
                // E2" appears, because the unsigned count must be above zero.
                if (Network != EnNetwork.E0 && Network != EnNetwork.non)
                {
                    if (UserLimited > 0)
                        Version += "[" + UserLimited + "]";
                }

                // Dramatic N adds " N"; N0 and the default non add nothing.
                switch (Dramatic)
                {
                    case EnDramatic.N:
                        Version += " N";
                        break;
                    case EnDramatic.N0:
                        break;
                }
                // Perennial C1 to C3 add their codes; the default non falls outside the cases and
                // adds nothing.
                switch (Perennial)
                {
                    case EnPerennial.C1:
                        Version += " C1";
                        break;
                    case EnPerennial.C2:
                        Version += " C2";
                        break;
                    case EnPerennial.C3:
                        Version += " C3";
                        break;
                }
                // Every member except P0 and non is appended by name through the default branch,
                // so P1 to P4 produce " P1" to " P4"; an unnamed value would appear as its number.
                switch (E_CRM)
                {
                    case En_CRM.P0:
                        break;
                    case En_CRM.non:
                        break;
                    default:
                        Version += " " + E_CRM.ToString();

                        break;
                }
                // Only D1 and D2 add a code; non (the field default) and D0 add nothing.
                switch (Chart)
                {
                    case EnChart.D1: Version += " D1"; break;
                    case EnChart.D2: Version += " D2"; break;
                }
                // V11 A adds " A" through the enum's name; A0 and the default non add nothing.
                switch (V11)
                {
                    case EnV11.A0:
                        break;
                    case EnV11.A:
                        Version += " " + V11;
                        break;
                }
                // MultiCorporation R adds " R"; R0 and the default non add nothing.
                switch (MultiCorporation)
                {
                    case EnMultiCorporation.R:
                        Version += " R";
                        break;
                    case EnMultiCorporation.R0:
                        break;
                }
                // Mobile M adds " M"; M0 and the default non add nothing.
                switch (Mobile)
                {
                    case EnMobile.M:
                        Version += " M";
                        break;
                    case EnMobile.M0:
                        break;
                }
                // The Tablet getter already returns a zero-padded text. It is parsed back to an
                // integer here, and any positive count adds the single flag " I" without the count
                // itself.
                if (clsMath.val_int(Tablet) > 0)
                {
                    Version += " I";
                }
                // Demo is parsed with val_long here, while IsDemo parses the stored text with
                // val_int. A positive count adds " L" without the number.
                if (clsMath.val_long(Demo) > 0)
                {
                    Version += " L";
                }
                // V19 Q adds " Q"; Q0 (the field default) and non add nothing.
                switch (V19)
                {
                    case EnV19.Q0:
                        break;
                    case EnV19.Q:
                        Version += " " + V19;
                        break;
                }
                // StockHolder O adds " O"; O0 (the field default) and non add nothing.
                switch (StockHolder)
                {
                    case EnStockHolder.O0:
                        break;
                    case EnStockHolder.O:
                        Version += " " + StockHolder;
                        break;
                }

                // Each of Z1 to Z5 appends its own enum name, for example " Z4". Z0 (the field
                // default) and non add nothing.
                switch (Dashboard)
                {
                    case EnDashboard.Z1:
                        Version += " " + Dashboard;
                        break;
                    case EnDashboard.Z2:
                        Version += " " + Dashboard;
                        break;
                    case EnDashboard.Z3:
                        Version += " " + Dashboard;
                        break;
                    case EnDashboard.Z4:
                        Version += " " + Dashboard;
                        break;
                    case EnDashboard.Z5:
                        Version += " " + Dashboard;
                        break;
                    case EnDashboard.Z0:
                        break;
                }
                // Y1 to Y5 append their enum names. Y0 (the field default) and non are not listed,
                // so they add nothing.
                switch (Visitor)
                {
                    case EnVisitor.Y1:
                        Version += " " + Visitor;
                        break;
                    case EnVisitor.Y2:
                        Version += " " + Visitor;
                        break;
                    case EnVisitor.Y3:
                        Version += " " + Visitor;
                        break;
                    case EnVisitor.Y4:
                        Version += " " + Visitor;
                        break;
                    case EnVisitor.Y5:
                        Version += " " + Visitor;
                        break;
                }
                // The text comes from clsMath.GetNameESetrr. The ï and î markers in the returned
                // text are then turned into square brackets so that the count reads as "[n]". W0
                // (the field default) and non add nothing.
                switch (RestaurantAssistant)
                {
                    case EnRestaurantAssistant.non: break;
                    case EnRestaurantAssistant.W0: break;
                    default:
                        Version += " " + clsMath.GetNameESetrr(RestaurantAssistant).Replace("ï", "[").Replace("î", "]");
                        break;

                }
                // Handled the same way as RestaurantAssistant. X0 (the field default) and non add
                // nothing, and every other member goes through GetNameESetrr with the ï/î markers
                // replaced by brackets.
                switch (SaleAssistant)
                {
                    case EnSaleAssistant.X0: break;
                    case EnSaleAssistant.non: break;
                    default:
                        Version += " " + clsMath.GetNameESetrr(SaleAssistant).Replace("ï", "[").Replace("î", "]");
                        break;
                }
                // Unlike the two assistant fields, the GPS text is appended without any marker
                // replacement. U0 (the field default) and non add nothing.
                switch (GPS)
                {
                    case EnGPS.U0: break;
                    case EnGPS.non: break;
                    default:
                        Version += " " + clsMath.GetNameESetrr(GPS);
                        break;

                }

                // non and هیچکدام add nothing. هیچکدام is the field default, so WebAssistant
                // contributes only after it is set to one of K1 to K10.
                switch (WebAssistant)
                {
                    case EnWebAssistant.non: break;
                    case EnWebAssistant.هیچکدام: break;
                    default:
                        Version += " " + clsMath.GetNameESetrr(WebAssistant);
                        break;
                }


            }
            else if (Versions == EnVsions.V7)
            {
                // In the V7 branch, codes are concatenated with no separator. For a fresh
                // instance, V7Commercial defaults to B while every other V7 property defaults to a
                // member outside its cases (non, Hnon, Snon, Gnon, AR, KLnon), so the result is
                // just "B". Adding v7Production T and V7Stone S gives "BTS".
                switch (V7Commercial)
                {
                    case V7EnCommercial.B:
                        Version += V7EnCommercial.B.ToString();
                        break;
                }
                switch (v7Production)
                {
                    case V7EnProduction.T:
                        Version += V7EnProduction.T.ToString();
                        break;
                }
                // Six stone members each append their single-letter name. non and the default Snon
                // add nothing.
                switch (V7Stone)
                {
                    case V7EnStone.S:
                        Version += V7EnStone.S.ToString();
                        break;
                    case V7EnStone.V:
                        Version += V7EnStone.V.ToString();
                        break;
                    case V7EnStone.X:
                        Version += V7EnStone.X.ToString();
                        break;
                    case V7EnStone.W:
                        Version += V7EnStone.W.ToString();
                        break;
                    case V7EnStone.Z:
                        Version += V7EnStone.Z.ToString();
                        break;
                    case V7EnStone.U:
                        Version += V7EnStone.U.ToString();
                        break;
                }
                // Each network member listed adds its one-letter name. non (the field default) and
                // Enon add nothing, and no user count is attached in this branch.
                switch (V7Network)
                {

                    case V7EnNetwork.E:
                        Version += V7EnNetwork.E.ToString();
                        break;
                    case V7EnNetwork.D:
                        Version += V7EnNetwork.D.ToString();
                        break;
                    case V7EnNetwork.O:
                        Version += V7EnNetwork.O.ToString();
                        break;
                    case V7EnNetwork.Q:
                        Version += V7EnNetwork.Q.ToString();
                        break;
                    case V7EnNetwork.C:
                        Version += V7EnNetwork.C.ToString();
                        break;
                    case V7EnNetwork.I:
                        Version += V7EnNetwork.I.ToString();
                        break;

                }
                switch (V7Stipend)
                {
                    case V7EnStipend.P:
                        Version += V7EnStipend.P.ToString();
                        break;
                    case V7EnStipend.H:
                        Version += V7EnStipend.H.ToString();
                        break;
                }
                switch (V7LevelAfloat)
                {

                    case V7EnLevelAfloat.M:
                        Version += V7EnLevelAfloat.M.ToString();
                        break;
                }
                switch (V7G)
                {
                    case V7EnG.G:
                        Version += V7EnG.G.ToString();
                        break;
                }
                // The current value's name is appended, which equals A or R in these two cases.
                // The field default AR is not listed and adds nothing.
                switch (V7AR)
                {
                    case V7EnAR.A:
                        Version += V7AR.ToString();
                        break;
                    case V7EnAR.R:
                        Version += V7AR.ToString();
                        break;
                }
                switch (V7KL)
                {
                    case V7EnKL.K:
                        Version += V7EnKL.K.ToString();
                        break;
                    case V7EnKL.L:
                        Version += V7EnKL.L.ToString();
                        break;
                }
                switch (V7Dramatic)
                {
                    case V7EnDramatic.N:
                        Version += V7EnDramatic.N.ToString();
                        break;
                }
            }

            // The result is empty when Versions is non or NT1, or when no selection produced a
            // segment.
            return Version;
        }
        //--------------------------------------
        private List<string> _strNameVersion = new List<string>();
        /// <summary>
        /// Every read builds a fresh list through stringNameVersion and stores it in
        /// _strNameVersion. A list obtained earlier is not changed by later reads, and a list
        /// assigned through the setter is replaced on the next read.
        /// </summary>
        public List<string> StrNameVersion
        {
            get
            {
                _strNameVersion = stringNameVersion();
                return _strNameVersion;
            }
            set { _strNameVersion = value; }
        }
        /// <summary>
        /// The labels follow broadly the same order as StringVersion. No entry is produced for
        /// UserLimited, RestaurantAssistant, SaleAssistant, GPS or WebAssistant, and Network E1 to
        /// E4 all map to one shared label.
        /// </summary>
        private List<string> stringNameVersion()
        {
            List<string> strNameVersion = new List<string>();
            // Only V8 is accepted here, so NT2, NT1 and non give an empty list even though NT2
            // produces a code string.
            if (Versions == EnVsions.V8)
            {

                // In V8 Commercial always adds exactly one entry, because the default branch
                // catches everything not listed. B14 to B30 are labelled with their own code text.
                // S7 to S10, and the default (non, novinTaraz1, novinTaraz2, BSnon or any unnamed
                // value), all add the same label as S1.
                switch (Commercial)
                {
                    case EnCommercialStone.B1:
                        strNameVersion.Add("بازرگانی");
                        break;
                    case EnCommercialStone.B2:
                        strNameVersion.Add("بازرگانی ساده قدیم");
                        break;
                    case EnCommercialStone.B3:
                        strNameVersion.Add("بازرگانی ساده");
                        break;
                    case EnCommercialStone.B4:
                        strNameVersion.Add("فست فود ساده");
                        break;
                    case EnCommercialStone.B5:
                        strNameVersion.Add("فست فود پیشرفته");
                        break;
                    case EnCommercialStone.B6:
                        strNameVersion.Add("انبار");
                        break;
                    case EnCommercialStone.B7:
                        strNameVersion.Add("شرکتها");
                        break;
                    case EnCommercialStone.B8:
                        strNameVersion.Add("شیلات ساده");
                        break;
                    case EnCommercialStone.B9:
                        strNameVersion.Add("شیلات پیشرفته");
                        break;
                    case EnCommercialStone.B10:
                        strNameVersion.Add("آهن الات");
                        break;
                    case EnCommercialStone.B11:
                        strNameVersion.Add("قرض الحسنه");
                        break;
                    case EnCommercialStone.B12:
                        strNameVersion.Add("سردخانه");
                        break;
                    case EnCommercialStone.B13:
                        strNameVersion.Add("مالیاتی");
                        break;
                    case EnCommercialStone.B14:
                        strNameVersion.Add("B14");
                        break;
                    case EnCommercialStone.B15:
                        strNameVersion.Add("B15");
                        break;
                    case EnCommercialStone.B16:
                        strNameVersion.Add("B16");
                        break;
                    case EnCommercialStone.B17:
                        strNameVersion.Add("B17");
                        break;
                    case EnCommercialStone.B18:
                        strNameVersion.Add("B18");
                        break;
                    case EnCommercialStone.B19:
                        strNameVersion.Add("B19");
                        break;
                    case EnCommercialStone.B20:
                        strNameVersion.Add("B20");
                        break;
                    case EnCommercialStone.B21:
                        strNameVersion.Add("B21");
                        break;
                    case EnCommercialStone.B22:
                        strNameVersion.Add("B22");
                        break;
                    case EnCommercialStone.B23:
                        strNameVersion.Add("B23");
                        break;
                    case EnCommercialStone.B24:
                        strNameVersion.Add("B24");
                        break;
                    case EnCommercialStone.B25:
                        strNameVersion.Add("B25");
                        break;
                    case EnCommercialStone.B26:
                        strNameVersion.Add("B26");
                        break;
                    case EnCommercialStone.B27:
                        strNameVersion.Add("B27");
                        break;
                    case EnCommercialStone.B28:
                        strNameVersion.Add("B28");
                        break;
                    case EnCommercialStone.B29:
                        strNameVersion.Add("B29");
                        break;
                    case EnCommercialStone.B30:
                        strNameVersion.Add("B30");
                        break;

                    case EnCommercialStone.S1:
                        strNameVersion.Add("سنگ");
                        break;
                    case EnCommercialStone.S2:
                        strNameVersion.Add("سنگ ساده قدیم");
                        break;
                    case EnCommercialStone.S3:
                        strNameVersion.Add("سنگ قدیم");
                        break;
                    case EnCommercialStone.S4:
                        strNameVersion.Add("معدن");
                        break;
                    case EnCommercialStone.S5:
                        strNameVersion.Add("انبار سطح یک سنگ");
                        break;
                    case EnCommercialStone.S6:
                        strNameVersion.Add("انبار سطح دو سنگ");
                        break;
                    case EnCommercialStone.S7:
                        strNameVersion.Add("سنگ");
                        break;
                    case EnCommercialStone.S8:
                        strNameVersion.Add("سنگ");
                        break;
                    case EnCommercialStone.S9:
                        strNameVersion.Add("سنگ");
                        break;
                    case EnCommercialStone.S10:
                        strNameVersion.Add("سنگ");
                        break;
                    case EnCommercialStone.BS:
                        strNameVersion.Add("بازرگانی سنگ");
                        break;
                    default:
                        strNameVersion.Add("سنگ");
                        break;
                }
                // T1 and T2 each add a label; non and T0 add nothing.
                switch (Production)
                {
                    case EnProduction.T1:
                        strNameVersion.Add("تولید");
                        break;
                    case EnProduction.T2:
                        strNameVersion.Add("تولید پیشرفته");
                        break;
                    case EnProduction.T0:
                        break;
                }
                // F1 and F5 share the same label, as do F6 and F7, so the list cannot tell those
                // pairs apart. non and F0 add nothing.
                switch (LevelAfloat)
                {
                    case EnLevelAfloat.F3:
                        strNameVersion.Add("شناور سه سطحی");
                        break;
                    case EnLevelAfloat.F1:
                        strNameVersion.Add("شناور یک سطحی");
                        break;
                    case EnLevelAfloat.F2:
                        strNameVersion.Add("شناور دو سطحی");
                        break;
                    case EnLevelAfloat.F4:
                        strNameVersion.Add("شناور N سطحی");
                        break;
                    case EnLevelAfloat.F5:
                        strNameVersion.Add("شناور یک سطحی");
                        break;
                    case EnLevelAfloat.F6:
                        strNameVersion.Add("شناور");
                        break;
                    case EnLevelAfloat.F7:
                        strNameVersion.Add("شناور");
                        break;
                }
                // H1 to H3 get labels; H0, non and H4 to H10 add nothing.
                switch (Stipend)
                {
                    case EnStipend.H1:
                        strNameVersion.Add("حقوق با پارامتر");
                        break;
                    case EnStipend.H2:
                        strNameVersion.Add("حقوق");
                        break;
                    case EnStipend.H3:
                        strNameVersion.Add("حقوق ساده");
                        break;
                    case EnStipend.H0:
                        break;
                }
                // The limit is added as its own list entry, for example "[15]", rather than being
                // joined to another label. non and بدون_محدودیت add nothing.
                switch (V18)
                {
                    case EnV18.non:
                        break;
                    case EnV18.تا10:
                        strNameVersion.Add("[10]");
                        break;
                    case EnV18.تا35:
                        strNameVersion.Add("[35]");
                        break;
                    case EnV18.تا5:
                        strNameVersion.Add("[5]");
                        break;
                    case EnV18.تا15:
                        strNameVersion.Add("[15]");
                        break;
                    case EnV18.تا20:
                        strNameVersion.Add("[20]");
                        break;
                    case EnV18.تا25:
                        strNameVersion.Add("[25]");
                        break;
                    case EnV18.تا30:
                        strNameVersion.Add("[30]");
                        break;
                    case EnV18.بدون_محدودیت:
                        break;
                }
                // All four E members add the same label, and UserLimited is not shown. E0 and non
                // add nothing.
                switch (Network)
                {
                    case EnNetwork.E0:
                        break;
                    case EnNetwork.E1:
                        strNameVersion.Add("شبکه");
                        break;
                    case EnNetwork.E2:
                        strNameVersion.Add("شبکه");
                        break;
                    case EnNetwork.E3:
                        strNameVersion.Add("شبکه");
                        break;
                    case EnNetwork.E4:
                        strNameVersion.Add("شبکه");
                        break;
                }
                // N adds its label; N0 and non add nothing.
                switch (Dramatic)
                {
                    case EnDramatic.N:
                        strNameVersion.Add("نمایشی");
                        break;
                    case EnDramatic.N0:
                        break;
                }
                // C1 to C3 each add a label; non (the field default) adds nothing.
                switch (Perennial)
                {
                    case EnPerennial.C1:
                        strNameVersion.Add("ادواري دائمي");
                        break;
                    case EnPerennial.C2:
                        strNameVersion.Add("دائمي");
                        break;
                    case EnPerennial.C3:
                        strNameVersion.Add("ادواري");
                        break;
                }
                // P1 to P4 add labels; P0 and non (the field default) add nothing.
                switch (E_CRM)
                {
                    case En_CRM.P1: strNameVersion.Add("پیام کوتاه"); break;
                    case En_CRM.P2: strNameVersion.Add("بایگانی"); break;
                    case En_CRM.P3: strNameVersion.Add("پیام کوتاه و بایگانی"); break;
                    case En_CRM.P4: strNameVersion.Add("پیام کوتاه و بایگانی و CRM"); break;
                    case En_CRM.P0: break;
                }
                // D1 and D2 add labels; non and D0 add nothing.
                switch (Chart)
                {
                    case EnChart.D1: strNameVersion.Add("نمودار پیشرفته"); break;
                    case EnChart.D2: strNameVersion.Add("نمودار ساده"); break;
                }
                // V11 A adds the plain text "A" from the enum name; A0 and non add nothing.
                switch (V11)
                {
                    case EnV11.A0:
                        break;
                    case EnV11.A:
                        strNameVersion.Add(V11.ToString());
                        break;
                }
                switch (MultiCorporation)
                {
                    case EnMultiCorporation.R:
                        strNameVersion.Add("چند شرکته");
                        break;
                    case EnMultiCorporation.R0:
                        break;
                }
                switch (Mobile)
                {
                    case EnMobile.M:
                        strNameVersion.Add("همراه");
                        break;
                    case EnMobile.M0:
                        break;
                }
                // As in StringVersion, a positive tablet count adds one fixed label without the
                // number.
                if (clsMath.val_int(Tablet) > 0)
                {
                    strNameVersion.Add("تبلت");
                }
                // A positive Demo count, parsed with val_long, adds one fixed label.
                if (clsMath.val_long(Demo) > 0)
                {
                    strNameVersion.Add("اموزشگاهی");
                }
                // V19 Q adds the plain text "Q"; Q0 and non add nothing.
                switch (V19)
                {
                    case EnV19.Q0:
                        break;
                    case EnV19.Q:
                        strNameVersion.Add(V19.ToString());
                        break;
                }
                switch (StockHolder)
                {
                    case EnStockHolder.O0:
                        break;
                    case EnStockHolder.O:
                        strNameVersion.Add("سهام");
                        break;
                }
                // Z1 to Z5 use the text from clsMath.GetNameESetrr without the bracket replacement
                // applied in StringVersion. Z0 and non add nothing.
                switch (Dashboard)
                {
                    case EnDashboard.Z1:
                        strNameVersion.Add(clsMath.GetNameESetrr(Dashboard));
                        break;
                    case EnDashboard.Z2:
                        strNameVersion.Add(clsMath.GetNameESetrr(Dashboard));
                        break;
                    case EnDashboard.Z3:
                        strNameVersion.Add(clsMath.GetNameESetrr(Dashboard));
                        break;
                    case EnDashboard.Z4:
                        strNameVersion.Add(clsMath.GetNameESetrr(Dashboard));
                        break;
                    case EnDashboard.Z5:
                        strNameVersion.Add(clsMath.GetNameESetrr(Dashboard));
                        break;
                    case EnDashboard.Z0:
                        break;
                }
                // Y1 to Y5 take their label from clsMath.GetNameESetrr; Y0 (the field default) and
                // non add nothing.
                switch (Visitor)
                {
                    case EnVisitor.Y1:
                        strNameVersion.Add(clsMath.GetNameESetrr(Visitor));
                        break;
                    case EnVisitor.Y2:
                        strNameVersion.Add(clsMath.GetNameESetrr(Visitor));
                        break;
                    case EnVisitor.Y3:
                        strNameVersion.Add(clsMath.GetNameESetrr(Visitor));
                        break;
                    case EnVisitor.Y4:
                        strNameVersion.Add(clsMath.GetNameESetrr(Visitor));
                        break;
                    case EnVisitor.Y5:
                        strNameVersion.Add(clsMath.GetNameESetrr(Visitor));
                        break;
                }
            }
            else if (Versions == EnVsions.V7)
            {
                // The V7 label branch mirrors the V7 code branch, one label per listed member. A
                // fresh instance yields one entry here, from the default V7Commercial B.
                switch (V7Commercial)
                {
                    case V7EnCommercial.B:
                        strNameVersion.Add("بازرگانی");
                        break;

                }
                switch (v7Production)
                {
                    case V7EnProduction.T:
                        strNameVersion.Add("تولید");
                        break;

                }
                // V and S have distinct labels, and W and Z have distinct labels. Snon and non add
                // nothing.
                switch (V7Stone)
                {
                    case V7EnStone.S:
                        strNameVersion.Add("سنگ");
                        break;
                    case V7EnStone.V:
                        strNameVersion.Add("سنگ ویژه");
                        break;
                    case V7EnStone.X:
                        strNameVersion.Add("بهای تمام شده");
                        break;
                    case V7EnStone.W:
                        strNameVersion.Add("انبار سطح دو");
                        break;
                    case V7EnStone.Z:
                        strNameVersion.Add("انبار سطح یک");
                        break;
                    case V7EnStone.U:
                        strNameVersion.Add("معدن");
                        break;
                }
                switch (V7Network)
                {

                    case V7EnNetwork.E:
                        strNameVersion.Add("شبکه");
                        break;
                    case V7EnNetwork.D:
                        strNameVersion.Add("Online");
                        break;
                    case V7EnNetwork.O:
                        strNameVersion.Add("شبکه Online");
                        break;
                    case V7EnNetwork.Q:
                        strNameVersion.Add("شبکه نقطه");
                        break;
                    case V7EnNetwork.C:
                        strNameVersion.Add("شبکه Offline");
                        break;
                    case V7EnNetwork.I:
                        strNameVersion.Add("Offline");
                        break;

                }
                // P and H map to different stipend labels; non and the default Hnon add nothing.
                switch (V7Stipend)
                {
                    case V7EnStipend.P:
                        strNameVersion.Add("حقوق");

                        break;
                    case V7EnStipend.H:
                        strNameVersion.Add("حقوق با پارامتر");
                        break;
                }
                switch (V7LevelAfloat)
                {

                    case V7EnLevelAfloat.M:
                        strNameVersion.Add("مرکز هزینه");
                        break;
                }
                switch (V7G)
                {
                    case V7EnG.G:
                        strNameVersion.Add("قدیم");
                        break;
                }
                // A and R each add a label; the default AR is not listed and adds nothing.
                switch (V7AR)
                {
                    case V7EnAR.A:
                        strNameVersion.Add("انبار");
                        break;
                    case V7EnAR.R:
                        strNameVersion.Add("حسابداری");
                        break;
                }
                // K and L add labels; non and the default KLnon add nothing.
                switch (V7KL)
                {
                    case V7EnKL.K:
                        strNameVersion.Add("ساده یک");
                        break;
                    case V7EnKL.L:
                        strNameVersion.Add("ساده دو");
                        break;
                }
                switch (V7Dramatic)
                {
                    case V7EnDramatic.N:
                        strNameVersion.Add("نمایشی");
                        break;
                }
            }

            // The list is empty when Versions is not V8 or V7, or when nothing selected produced a
            // label.
            return strNameVersion;
        }

        /// <summary>
        /// Neither summary reacts to non (the property default) or D0; only D1 and D2 produce
        /// output.
        /// </summary>
        public enum EnChart
        {
            non = 15,
            D0 = 2,
            D1 = 93,
            D2 = 68,
        }

        /// <summary>
        /// Members carry explicit, scattered numbers. The summaries in this class depend only on
        /// which member is set and on its name, so renaming a member changes the code text
        /// StringVersion emits for it.
        /// </summary>
        public enum EnCommercialStone
        {
            non = 0,
            novinTaraz1 = 48,
            novinTaraz2 = 74,
            BSnon = 56,
            BS = 0x000c,
            B1 = 1,
            B2 = 8,
            B3 = 0x003a,
            B4 = 0x0055,
            B5 = 0x0011,
            B6 = 0x001d,
            B7 = 0x0058,
            B8 = 0x0026,
            B9 = 0x005e,
            B10 = 0x0051,
            B11 = 0x002a,
            B12 = 0x0053,
            B13 = 5,
            B14 = 0x004f,
            B15 = 0x0013,
            B16 = 0x0047,
            B17 = 0x000f,
            B18 = 0x0049,
            B19 = 0x0021,
            B20 = 60,
            B21 = 0x002c,
            B22 = 0x003d,
            B23 = 0x0016,
            B24 = 0x0041,
            B25 = 0x005f,
            B26 = 0x0045,
            B27 = 0x0035,
            B28 = 0x0050,
            B29 = 0x0023,
            B30 = 4,
            S1 = 0x0027,
            S2 = 0x0031,
            S3 = 0x0018,
            S4 = 0x004d,
            S5 = 0x002e,
            S6 = 50,
            S7 = 0x001f,
            S8 = 0x0061,
            S9 = 0x005b,
            S10 = 0x001c,
        }

        /// <summary>
        /// Z0 is the default of the Dashboard property, and both Z0 and non produce no output in
        /// either summary.
        /// </summary>
        public enum EnDashboard
        {
            non = 0x0038,
            Z0 = 9,
            Z1 = 0x004f,
            Z2 = 0x0023,
            Z3 = 0x002d,
            Z4 = 20,
            Z5 = 0x0057,
        }

        /// <summary>
        /// The Dramatic property defaults to non. Only N produces output.
        /// </summary>
        public enum EnDramatic
        {
            non = 0x001d,
            N0 = 30,
            N = 3,
        }

        /// <summary>
        /// GPS defaults to U0. U0 and non are skipped in StringVersion, and stringNameVersion
        /// ignores GPS entirely.
        /// </summary>
        public enum EnGPS
        {
            non = 0x0041,
            U0 = 4,
            U1 = 0x0037,
            U2 = 0x0043,
            U3 = 0x002f,
            U4 = 0x0012,
            U5 = 0x0027,
            U6 = 13,
            U7 = 0x002a,
        }
        /// <summary>
        /// The default non produces no LevelAfloat output in either summary.
        /// </summary>
        private clsLockValues.EnLevelAfloat _levelAfloat = clsLockValues.EnLevelAfloat.non;

        /// <summary>
        /// نوع شناوربودن.
        /// </summary>
        public clsLockValues.EnLevelAfloat LevelAfloat
        {
            get
            {

                return this._levelAfloat;
            }
            set
            {
                this._levelAfloat = value;
            }
        }

        /// <summary>
        /// non has no explicit value, so it is 0; the other members are set explicitly.
        /// </summary>
        public enum EnLevelAfloat
        {
            non,
            F0 = 0x0026,
            F1 = 0x0033,
            F2 = 0x0037,
            F3 = 0x0049,
            F4 = 0x0030,
            F5 = 0x0039,
            F6 = 0x0043,
            F7 = 0x0018,
        }

        /// <summary>
        /// Mobile defaults to non. Only M produces output.
        /// </summary>
        public enum EnMobile
        {
            non = 0x0015,
            M = 0x0025,
            M0 = 0x004b,
        }

        public enum EnMultiCorporation
        {
            non = 1,
            R = 0x002d,
            R0 = 0x0031,
        }

        /// <summary>
        /// Network defaults to non. Besides adding no code, non and E0 also block the UserLimited
        /// bracket in StringVersion.
        /// </summary>
        public enum EnNetwork
        {
            non = 0x0014,
            E0 = 9,
            E1 = 0x0040,
            E2 = 0x0026,
            E3 = 0x0027,
            E4 = 0x0051,
        }

        public enum EnPerennial
        {
            non = 0x0021,
            C1 = 0x0010,
            C2 = 10,
            C3 = 0x0012,
        }

        /// <summary>
        /// Production defaults to non. non and T0 produce no output.
        /// </summary>
        public enum EnProduction
        {
            non = 1,
            T0 = 3,
            T1 = 0x001f,
            T2 = 0x0042,
        }

        /// <summary>
        /// Each member name except non and W0 carries a count between the markers ï and î, for
        /// example W2ï7î holds 7 and W1ï10î holds 10. UserLimetRestaurantAssistant parses that
        /// count, and StringVersion shows it in brackets, so renaming a member changes both.
        /// </summary>
        public enum EnRestaurantAssistant
        {
            non = 3,
            W0 = 0x0024,
            W1ï1î = 0x0043,
            W1ï2î = 20,
            W1ï3î = 0x0023,
            W1ï4î = 0x0030,
            W1ï5î = 0x0036,
            W1ï6î = 0x002b,
            W1ï7î = 0x0040,
            W1ï8î = 0x004e,
            W1ï9î = 0x0045,
            W1ï10î = 0x005f,
            W2ï1î = 0x0037,
            W2ï2î = 0x0021,
            W2ï3î = 0x0054,
            W2ï4î = 90,
            W2ï5î = 0x003d,
            W2ï6î = 0x004a,
            W2ï7î = 0x0057,
            W2ï8î = 0x0019,
            W2ï9î = 11,
            W2ï10î = 0x005c,
            W3ï1î = 0x002f,
            W3ï2î = 0x0012,
            W3ï3î = 0x0027,
            W3ï4î = 13,
            W3ï5î = 0x002a,
            W3ï6î = 0x001a,
            W3ï7î = 0x0020,
            W3ï8î = 0x0063,
            W3ï9î = 14,
            W3ï10î = 0x0031,
        }

        /// <summary>
        /// Names follow the same ï count î pattern as EnRestaurantAssistant. UserLimetSaleAssistant
        /// reads the count, for example X3ï4î gives 4. non and X0 carry no count.
        /// </summary>
        public enum EnSaleAssistant
        {
            non = 88,
            X0 = 5,
            X1ï1î = 0x0037,
            X1ï2î = 20,
            X1ï3î = 0x0023,
            X1ï4î = 90,
            X1ï5î = 0x002a,
            X1ï6î = 0x002b,
            X1ï7î = 0x0057,
            X1ï8î = 0x004e,
            X1ï9î = 0x0045,
            X1ï10î = 0x0019,
            X2ï1î = 0x0043,
            X2ï2î = 0x002f,
            X2ï3î = 0x0054,
            X2ï4î = 0x0030,
            X2ï5î = 0x003d,
            X2ï6î = 0x004a,
            X2ï7î = 0x0040,
            X2ï8î = 0x005f,
            X2ï9î = 14,
            X2ï10î = 0x005c,
            X3ï1î = 0x0021,
            X3ï2î = 0x0012,
            X3ï3î = 0x0027,
            X3ï4î = 13,
            X3ï5î = 0x0036,
            X3ï6î = 0x001a,
            X3ï7î = 0x0020,
            X3ï8î = 0x0063,
            X3ï9î = 11,
            X3ï10î = 0x0031,
            
        }

        /// <summary>
        /// Only H1 to H3 produce output in either summary; H4 to H10 are accepted by the property
        /// but ignored there.
        /// </summary>
        public enum EnStipend
        {
            non = 0,
            H0 = 4,
            H1 = 0x002b,
            H2 = 0x0025,
            H3 = 0x004a,
            H4 = 0x004b,
            H5 = 0x0031,
            H6 = 0x0023,
            H7 = 0x0043,
            H8 = 0x0061,
            H9 = 0x0019,
            H10 = 0x0011,
        }

        public enum EnStockHolder
        {
            non = 0x0047,
            O0 = 9,
            O = 0x004d,
        }

        public enum EnV11
        {
            non = 0x004d,
            A0 = 6,
            A = 0x003b,
        }

        /// <summary>
        /// PersonalCount maps each تا member to the number in its name, non to -1 and بدون_محدودیت
        /// to 0. Both summaries show the limit as "[n]".
        /// </summary>
        public enum EnV18
        {
            non = 1,
            بدون_محدودیت = 0x003c,
            تا5 = 0x0047,
            تا10 = 13,
            تا15 = 0x0034,
            تا20 = 0x003e,
            تا25 = 70,
            تا30 = 0x0035,
            تا35 = 0x002f,
        }

        public enum EnV19
        {
            non = 2,
            Q0 = 0x0045,
            Q = 0x004c,
        }

        /// <summary>
        /// EnV27 to EnV30 back the V27 to V30 properties, which neither summary reads.
        /// </summary>
        public enum EnV27
        {
            non = 9,
            NV27 = 14,
            V27 = 0x0041,
        }

        public enum EnV28
        {
            non = 9,
            NV28 = 0x0019,
            V28 = 0x0033,
        }

        public enum EnV29
        {
            non = 9,
            NV29 = 0x002c,
            V29 = 0x0029,
        }

        public enum EnV30
        {
            non = 9,
            NV30 = 0x002b,
            V30 = 0x0036,
        }

        /// <summary>
        /// Visitor defaults to Y0, which like non produces no output.
        /// </summary>
        public enum EnVisitor
        {
            non = 0,
            Y0 = 0x005f,
            Y1 = 0x003d,
            Y2 = 0x0019,
            Y3 = 0x0046,
            Y4 = 0x001b,
            Y5 = 0x0058,
        }

        /// <summary>
        /// V8 and NT2 select the first branch of StringVersion, V8 alone the first branch of
        /// stringNameVersion, and V7 the second branch of both. VersionsInt relies on the names V8
        /// and V7 to produce 8 and 7.
        /// </summary>
        public enum EnVsions
        {
            non = 0,
            V8 = 1,
            V7 = 15,
            NT1 = 0x0030,
            NT2 = 0x0025,
        }

        /// <summary>
        /// WebAssistant defaults to هیچکدام, which StringVersion treats like non. K1 to K10 are
        /// appended through clsMath.GetNameESetrr.
        /// </summary>
        public enum EnWebAssistant
        {
            non = 9,
            هیچکدام = 11,
            K1 = 0x003f,
            K2 = 18,
            K3 = 0x002d,
            K4 = 0x005e,
            K5 = 0x004b,
            K6 = 13,
            K7 = 0x002c,
            K8 = 0x0040,
            K9 = 0x0058,
            K10 = 0x004d,
        }

        /// <summary>
        /// E_CRM defaults to non. StringVersion appends every other member except P0 by name.
        /// </summary>
        public enum En_CRM
        {
            non = 0x0031,
            P0 = 0x001f,
            P1 = 5,
            P2 = 0x0011,
            P3 = 0x005a,
            P4 = 0x0044,
        }

        /// <summary>
        /// V7En11 to V7En15 back V711 to V715, which neither summary reads. Each property defaults
        /// to its Not member.
        /// </summary>
        public enum V7En11
        {
            non = 1,
            NotV11 = 0x02a9,
            V11 = 0x02d2,
        }

        public enum V7En12
        {
            non = 1,
            NotV12 = 0x037d,
            V12 = 0x00a3,
        }

        public enum V7En13
        {
            non = 1,
            NotV13 = 0x01a2,
            V13 = 0x0200,
        }

        public enum V7En14
        {
            non = 1,
            NotV14 = 0x02ba,
            V14 = 0x03a8,
        }

        public enum V7En15
        {
            non = 1,
            NotV15 = 0x02c6,
            V15 = 0x023d,
        }

        /// <summary>
        /// The V7AR property defaults to AR, which produces no output in either summary; only A and
        /// R do.
        /// </summary>
        public enum V7EnAR
        {
            non = 1,
            AR = 0x0143,
            A = 0x0065,
            R = 0x0329,
        }

        /// <summary>
        /// V7Commercial defaults to B, so a fresh V7 instance already has one code letter and one
        /// label.
        /// </summary>
        public enum V7EnCommercial
        {
            non = 0,
            Bnon = 0x0173,
            B = 0x01ec,
        }

        public enum V7EnDramatic
        {
            non = 0,
            Nnon = 0x016c,
            N = 0x0102,
        }

        public enum V7EnG
        {
            non = 1,
            Gnon = 0x0219,
            G = 0x02e2,
        }

        public enum V7EnKL
        {
            non = 1,
            KLnon = 520,
            K = 0x00e8,
            L = 0x0273,
        }

        public enum V7EnLevelAfloat
        {
            non = 0,
            Mnon = 0x03ad,
            M = 0x03ba,
        }

        public enum V7EnNetwork
        {
            non = 1,
            Enon = 0x015f,
            E = 0x0126,
            D = 0x015b,
            O = 0x00a4,
            Q = 0x018f,
            C = 0x02c8,
            I = 0x03b3,
        }

        public enum V7EnProduction
        {
            non = 1,
            Tnon = 740,
            T = 0x0278,
        }

        public enum V7EnStipend
        {
            non = 0,
            Hnon = 0x00b9,
            H = 0x01e7,
            P = 0x01e3,
        }

        /// <summary>
        /// V7Stone defaults to Snon, which adds nothing. S, V, X, W, Z and U each produce a letter
        /// and a label.
        /// </summary>
        public enum V7EnStone
        {
            non = 1,
            Snon = 0x02a0,
            S = 0x1d,
            V = 0x032c,
            X = 0x0144,
            W = 410,
            Z = 0x03cb,
            U = 0x00e4,
        }
        //--------------------------------------

        /// <summary>
        /// مرکز بازرگانی
        /// </summary>
        public EnCommercialStone Commercial
        {
            get
            {

                return this._commercialStone;
            }
            set
            {
                this._commercialStone = value;
            }
        }
        /// <summary>
        /// Defaulting to B1 means a fresh V8 instance starts its code with " B1" and its label list
        /// with the B1 label.
        /// </summary>
        private EnCommercialStone _commercialStone = EnCommercialStone.B1;
        //--------------------------------------

        /// <summary>
        /// نوع تولید
        /// </summary>
        public EnProduction Production
        {
            get
            {

                return this._production;
            }
            set
            {
                this._production = value;
            }
        }
        private EnProduction _production = EnProduction.non;
        //--------------------------------------

        /// <summary>
        /// سطح حقوق بگیر
        /// </summary>
        public EnStipend Stipend
        {
            get
            {

                return this._stipend;
            }
            set
            {
                this._stipend = value;
            }
        }
        /// <summary>
        /// H0 is a no-output member, so Stipend contributes nothing until it is set to H1, H2 or
        /// H3.
        /// </summary>
        private EnStipend _stipend = EnStipend.H0;
        //--------------------------------------

        /// <summary>
        /// وضعیت شبکه.
        /// </summary>
        public EnNetwork Network
        {
            get
            {

                return this._network;
            }
            set
            {
                this._network = value;
            }
        }
        /// <summary>
        /// Starting at non means no network code and no UserLimited bracket until Network is set to
        /// a member other than E0.
        /// </summary>
        private EnNetwork _network = EnNetwork.non;
        //--------------------------------------

        /// <summary>
        /// نمایشی.
        /// </summary>
        public EnDramatic Dramatic
        {
            get
            {
                return this._dramatic;
            }
            set
            {
                this._dramatic = value;
            }
        }
        private EnDramatic _dramatic = EnDramatic.non;
        //--------------------------------------

        public EnPerennial Perennial
        {
            get
            {
                return this._perennial;
            }
            set
            {
                this._perennial = value;
            }
        }
        private EnPerennial _perennial = EnPerennial.non;
        //--------------------------------------

        public En_CRM E_CRM
        {
            get
            {
                return this.__CRM;
            }
            set
            {
                this.__CRM = value;
            }
        }
        /// <summary>
        /// The default non is skipped by both summaries.
        /// </summary>
        private En_CRM __CRM = En_CRM.non;
        //--------------------------------------
        /// <summary>
        /// نمودار
        /// </summary>
        public EnChart Chart
        {
            get
            {
                return this._chart;
            }
            set
            {
                this._chart = value;
            }
        }
        private EnChart _chart = EnChart.non;
        //--------------------------------------
        public EnV11 V11
        {
            get
            {
                return this._V11;
            }
            set
            {
                this._V11 = value;
            }
        }
        private EnV11 _V11 = EnV11.non;
        //--------------------------------------
        /// <summary>
        /// چند شرکته
        /// </summary>
        public EnMultiCorporation MultiCorporation
        {
            get
            {
                return this._multiCorporation;
            }
            set
            {
                this._multiCorporation = value;
            }
        }
        /// <summary>
        /// The default non produces no MultiCorporation output.
        /// </summary>
        private EnMultiCorporation _multiCorporation = EnMultiCorporation.non;
        //--------------------------------------
        /// <summary>
        /// موبایل
        /// </summary>
        public EnMobile Mobile
        {
            get
            {
                return this._Mobile;
            }
            set
            {
                this._Mobile = value;
            }
        }
        private EnMobile _Mobile = EnMobile.non;
        //-------------------------------------
        private string _Tablet = string.Empty;
        /// <summary>
        /// تبلت(تعداد)
        /// </summary>
        public string Tablet
        {
            // The stored text is reparsed and formatted to at least two digits, so a stored "7"
            // reads as "07".
            get
            {
                return clsMath.val_int(_Tablet).ToString("00");
            }
            set
            {
                // Values are normalized on the way in. The "00" format pads but does not truncate,
                // so 3 is stored as "03" and 123 stays "123".
                this._Tablet = clsMath.val_int(value).ToString("00");
            }
        }
        /// <summary>
        /// دمو بین بودن
        /// </summary>
        public bool IsDemo
        {
            // True when the stored Demo text parses to a positive integer, the same condition
            // under which StringVersion adds " L", except that StringVersion parses with val_long.
            get
            {
                return clsMath.val_int(_Demo) > 0;
            }
        }
        //-------------------------------------
        private string _Demo = string.Empty;
        /// <summary>
        /// دمو تعداد
        /// </summary>
        public string Demo
        {
            get
            {
                // Formatted to at least four digits, so a stored 12 reads as "0012"; longer
                // numbers keep all their digits.
                return clsMath.val_int(_Demo).ToString("0000");
            }
            set
            {
                // The stored text is normalized the same way, so the getter and the field agree
                // after any assignment.
                this._Demo = clsMath.val_int(value).ToString("0000");
            }
        }
        //--------------------------------------

        /// <summary>
        /// نسخه اول برنامه یا نسخه دوم برنامه
        /// </summary>
        public EnVsions Versions
        {
            get
            {
                return this._Versions;
            }
            set
            {
                this._Versions = value;
            }
        }
        private EnVsions _Versions = EnVsions.non;

        /// <summary>
        /// اینم از همون قبلیه است
        /// </summary>
        public int VersionsInt
        {
            get
            {
                // The name of Versions has its V removed and is parsed: V8 becomes "8" and then 8,
                // and V7 becomes 7. For non, NT1 and NT2 the text contains no plain number, so the
                // result depends on how val_int handles such text.
                return clsMath.val_int(Versions.ToString().Replace("V", ""));
            }
            set
            {
                // Only 8 maps to V8 and every other number, including 0, maps to V7. Through this
                // setter Versions can never become non, NT1 or NT2.
                Versions = value == 8 ? EnVsions.V8 : EnVsions.V7;
            }
        }
        //--------------------------------------
        private string _ExecutionCount = string.Empty;

        /// <summary>
        /// تعداد دفعات اجرا، به طور خودکار چهار رقم را پر می کند و
        /// رقم های بیشتر را ندیده می گیرد.
        /// </summary>
        public string ExecutionCount
        {
            // The getter normalizes the stored text to exactly four characters and writes it back
            // into the field. "12" becomes "  12" with two leading spaces, and "123456" becomes
            // "1234". The setter stores its value unchanged, so a null value would fail at the
            // Length read.
            get
            {
                int countExecutionCount = _ExecutionCount.Length;
                if (countExecutionCount < 4)
                    for (int i = countExecutionCount; i < 4; i++)
                    {
                        // Inserting at index 0 pads on the left, and the loop runs 4 minus the
                        // current length times, for example twice for a two-character value.
                        _ExecutionCount = _ExecutionCount.Insert(0, " ");
                    }
                else if (countExecutionCount > 4)
                    _ExecutionCount = _ExecutionCount.Substring(0, 4);
                return _ExecutionCount;
            }
            set { _ExecutionCount = value; }
        }
        //--------------------------------------
        /// <summary>
        /// نسخه تعداد تعریف شخص
        /// </summary>
        private EnV18 _V18 = EnV18.بدون_محدودیت;
        public EnV18 V18
        {
            get
            {
                return this._V18;
            }
            set
            {
                this._V18 = value;
            }
        }
        //--------------------------------------
        private int _PersonalCount;
        public int PersonalCount
        {
            get
            {
                // Every read starts from -1 and overwrites the field, so a value given to the
                // setter is never returned. -1 is left for non and for any unnamed V18 value;
                // بدون_محدودیت gives 0 and each تا member gives its cap, for example تا15 gives
                // 15.
                _PersonalCount = -1;
                switch (V18)
                {
                    case EnV18.non: break;
                    case EnV18.تا10:
                        _PersonalCount = 10;
                        break;
                    case EnV18.تا35:
                        _PersonalCount = 35;
                        break;
                    case EnV18.تا5:
                        _PersonalCount = 5;
                        break;
                    case EnV18.تا15:
                        _PersonalCount = 15;
                        break;
                    case EnV18.تا20:
                        _PersonalCount = 20;
                        break;
                    case EnV18.تا25:
                        _PersonalCount = 25;
                        break;
                    case EnV18.تا30:
                        _PersonalCount = 30;
                        break;
                    case EnV18.بدون_محدودیت:
                        _PersonalCount = 0;
                        break;
                }
                return _PersonalCount;
            }
            set
            {
                this._PersonalCount = value;
            }
        }
        //--------------------------------------

        /// <summary>
        /// نسخه چندشعبه دسترس همه به برنامه
        /// </summary>
        public EnV19 V19
        {
            get
            {
                return this._V19;
            }
            set
            {
                this._V19 = value;
            }
        }
        /// <summary>
        /// The field is protected, not private like the others, so derived classes can read or set
        /// it directly.
        /// </summary>
        protected EnV19 _V19 = EnV19.Q0;
        //--------------------------------------

        private EnStockHolder _StockHolder = EnStockHolder.O0;
        /// <summary>
        /// نسخه شرکته با سهام
        /// </summary>
        public EnStockHolder StockHolder
        {
            get
            {
                return this._StockHolder;
            }
            set
            {
                this._StockHolder = value;
            }
        }

        //--------------------------------------

        private EnDashboard _Dashboard = EnDashboard.Z0;
        /// <summary>
        /// داشبورد
        /// </summary>
        public EnDashboard Dashboard
        {
            get
            {
                return this._Dashboard;
            }
            set
            {
                this._Dashboard = value;
            }
        }

        //--------------------------------------

        private EnVisitor _Visitor = EnVisitor.Y0;
        public EnVisitor Visitor
        {
            get
            {
                return this._Visitor;
            }
            set
            {
                this._Visitor = value;
            }
        }
        //--------------------------------------

        private EnRestaurantAssistant _ERestaurantAssistant = EnRestaurantAssistant.W0;
        /// <summary>
        /// رستوراتی
        /// </summary>
        public EnRestaurantAssistant RestaurantAssistant
        {
            get
            {
                return this._ERestaurantAssistant;
            }
            set
            {
                this._ERestaurantAssistant = value;
            }
        }
        //--------------------------------------
        /// <summary>
        /// تعداد کاربر فعال رستوران
        /// </summary>
        public int UserLimetRestaurantAssistant
        {
            get
            {
                // W0 and non carry no count and give 0. Every other member must be a named member
                // whose name contains both ï and î; an unnamed numeric value has neither marker,
                // and the Substring arguments then go out of range.
                if (RestaurantAssistant == EnRestaurantAssistant.W0 || RestaurantAssistant == EnRestaurantAssistant.non)
                    return 0;
                else
                {
                    // Example: for W2ï7î, ï is at index 2 and î at index 4, so Substring(3, 1) is
                    // "7" and the result is 7. For W1ï10î the indexes are 2 and 5, so Substring(3,
                    // 2) gives "10".
                    int inde1 = RestaurantAssistant.ToString().IndexOf("ï");
                    int inde2 = RestaurantAssistant.ToString().IndexOf("î");
                    int zzz = clsMath.val_int(RestaurantAssistant.ToString().Substring(inde1 + 1, inde2 - inde1 - 1));
                    return zzz;
                }
            }
        }
        //--------------------------------------

        private EnGPS _EGPS = EnGPS.U0;
        /// <summary>
        /// مسیریاب
        /// </summary>
        public EnGPS GPS
        {
            get
            {
                return this._EGPS;
            }
            set
            {
                this._EGPS = value;
            }
        }

        //--------------------------------------

        private EnSaleAssistant _ESaleAssistant = EnSaleAssistant.X0;
        /// <summary>
        /// فروشنده
        /// </summary>
        public EnSaleAssistant SaleAssistant
        {
            get
            {
                return this._ESaleAssistant;
            }
            set
            {
                this._ESaleAssistant = value;
            }
        }
        //--------------------------------------

        /// <summary>
        /// تعداد کاربر فھعال فروش
        /// </summary>
        public int UserLimetSaleAssistant
        {
            get
            {
                // X0 and non give 0; every other value must be a named member with both markers,
                // as in UserLimetRestaurantAssistant.
                if (SaleAssistant == EnSaleAssistant.X0 || SaleAssistant == EnSaleAssistant.non)
                    return 0;
                else
                {
                    int inde1 = SaleAssistant.ToString().IndexOf("ï");
                    // The search for î starts at the ï position, so only a closing marker that
                    // follows the opening one is found. For X2ï9î this gives indexes 2 and 4, so
                    // the parsed count is 9.
                    int inde2 = SaleAssistant.ToString().IndexOf("î", inde1);
                    int zzz = clsMath.val_int(SaleAssistant.ToString().Substring(inde1 + 1, inde2 - inde1 - 1));
                    return zzz;
                }
            }
        }

        /// <summary>
        /// هیچکدام is one of the two members StringVersion skips, so the default adds no web code.
        /// </summary>
        private EnWebAssistant _WebAssistant = EnWebAssistant.هیچکدام;
        public EnWebAssistant WebAssistant
        {
            get
            {
                return this._WebAssistant;
            }
            set
            {
                this._WebAssistant = value;
            }
        }
        //--------------------------------------
        private EnV27 _V27 = EnV27.NV27;
        /// <summary>
        /// V27 to V30 are plain stored values that default to their NV members. Neither summary
        /// reads them.
        /// </summary>
        public EnV27 V27
        {
            get
            {
                return this._V27;
            }
            set
            {
                this._V27 = value;
            }
        }
        //--------------------------------------
        private EnV28 _V28 = EnV28.NV28;
        public EnV28 V28
        {
            get
            {
                return this._V28;
            }
            set
            {
                this._V28 = value;
            }
        }
        //--------------------------------------
        private EnV29 _V29 = EnV29.NV29;
        public EnV29 V29
        {
            get
            {
                return this._V29;
            }
            set
            {
                this._V29 = value;
            }
        }
        //--------------------------------------
        private EnV30 _V30 = EnV30.NV30;
        public EnV30 V30
        {
            get
            {
                return this._V30;
            }
            set
            {
                this._V30 = value;
            }
        }
        //--------------------------------------
        private string _SerVName = string.Empty;
        /// <summary>
        /// SerVName, R1, CodeSer and ShLock are stored as given, with no parsing or checks in this
        /// class.
        /// </summary>
        public string SerVName
        {
            get
            {
                return this._SerVName;
            }
            set
            {
                this._SerVName = value;
            }
        }
        //-------------------------------------
        private string _R1 = string.Empty;
        public string R1
        {
            get
            {
                return this._R1;
            }
            set
            {
                this._R1 = value;
            }
        }
        private string _CodeSer = string.Empty;
        public string CodeSer
        {
            get
            {
                return this._CodeSer;
            }
            set
            {
                this._CodeSer = value;
            }
        }
        private uint _UserLimited = 0;
        /// <summary>
        /// Read by StringVersion only when Network is a member other than E0 and non; a zero value
        /// adds no bracket.
        /// </summary>
        public uint UserLimited
        {
            get
            {
                return this._UserLimited;
            }
            set
            {
                this._UserLimited = value;
            }
        }
        private string _shLock = string.Empty;
        public string ShLock
        {
            get
            {
                return this._shLock;
            }
            set
            {
                this._shLock = value;
            }
        }
        //-------------------------------------
        private uint _HardLimited = 0;
        /// <summary>
        /// HardLimited, SID, HID and OldHID are plain unsigned values. Nothing in this class
        /// derives them or reads them.
        /// </summary>
        public uint HardLimited
        {
            get
            {
                return this._HardLimited;
            }
            set
            {
                this._HardLimited = value;
            }
        }
        //-------------------------------------
        private uint _SID = 0;
        public uint SID
        {
            get
            {
                return this._SID;
            }
            set
            {
                this._SID = value;
            }
        }
        //-------------------------------------
        private uint _HID = 0;
        public uint HID
        {
            get
            {
                return this._HID;
            }
            set
            {
                this._HID = value;
            }
        }
        //-------------------------------------
        private uint _OldHID = 0;
        /// <summary>
        /// OldHID, OldR1, OldCodeSer, oldShLock and oldName sit beside HID, R1, CodeSer and ShLock,
        /// but nothing in this class copies values between the two sets. Callers move them
        /// explicitly.
        /// </summary>
        public uint OldHID
        {
            get
            {
                return this._OldHID;
            }
            set
            {
                this._OldHID = value;
            }
        }
        //-------------------------------------
        private string _OldR1 = string.Empty;
        public string OldR1
        {
            get
            {
                return this._OldR1;
            }
            set
            {
                this._OldR1 = value;
            }
        }
        private string _OldCodeSer = string.Empty;
        public string OldCodeSer
        {
            get
            {
                return this._OldCodeSer;
            }
            set
            {
                this._OldCodeSer = value;
            }
        }
        private string _oldShLock = string.Empty;
        public string oldShLock
        {
            get
            {
                return this._oldShLock;
            }
            set
            {
                this._oldShLock = value;
            }
        }
        private string _oldName = "";
        public string oldName
        {
            get
            {
                return this._oldName;
            }
            set
            {
                this._oldName = value;
            }
        }
        private bool _change = false;
        /// <summary>
        /// Plain flag; no member of this class sets or reads it.
        /// </summary>
        public bool Change
        {
            get
            {
                return this._change;
            }
            set
            {
                this._change = value;
            }
        }
        //-------------------------------------
        private EnTypeLock _ETypeLock;
        public EnTypeLock ETypeLock
        {
            get { return _ETypeLock; }
            set { _ETypeLock = value; }
        }
        //###############   ###   ###   ###   ###   ###   ###   ###   ###   ###   ###   ###   ###   ###   ###   ###






        #region Version 7

        private V7EnCommercial _V7commercial = V7EnCommercial.B;
        private string _StrVersion7 = string.Empty;
        /// <summary>
        /// The getter ignores _StrVersion7 and returns StringVersion, so it gives the same text as
        /// StrVersion, built from whichever branch Versions selects, not only the V7 one.
        /// </summary>
        public string StrVersion7
        {
            get
            {

                return StringVersion();
            }
            // The assigned value is kept in _StrVersion7, but the getter above does not return it.
            set { _StrVersion7 = value; }
        }
        /// <summary>
        /// مرکز بازرگانی
        /// </summary>
        public V7EnCommercial V7Commercial
        {
            get
            {

                return this._V7commercial;
            }
            set
            {
                this._V7commercial = value;
            }
        }

        /// <summary>
        /// The default non adds nothing to either V7 summary; only T does.
        /// </summary>
        private V7EnProduction _v7Production = V7EnProduction.non;
        /// <summary>
        /// نوع تولید
        /// </summary>
        public V7EnProduction v7Production
        {
            get
            {

                return this._v7Production;
            }
            set
            {
                this._v7Production = value;
            }
        }


        private V7EnLevelAfloat _V7levelAfloat = V7EnLevelAfloat.non;
        /// <summary>
        /// نوع شناوربودن.
        /// </summary>
        public V7EnLevelAfloat V7LevelAfloat
        {
            get
            {

                return this._V7levelAfloat;
            }
            set
            {
                this._V7levelAfloat = value;
            }
        }

        /// <summary>
        /// The default Hnon adds nothing; P and H each produce a code letter and a label.
        /// </summary>
        private V7EnStipend _v7Stipend = V7EnStipend.Hnon;
        /// <summary>
        /// سطح حقوق بگیر
        /// </summary>
        public V7EnStipend V7Stipend
        {
            get
            {

                return this._v7Stipend;
            }
            set
            {

                this._v7Stipend = value;
            }
        }

        private V7EnNetwork _v7Network = V7EnNetwork.non;
        /// <summary>
        /// وضعیت شبکه.
        /// </summary>
        public V7EnNetwork V7Network
        {
            get
            {

                return this._v7Network;
            }
            set
            {
                this._v7Network = value;
            }
        }

        private V7EnDramatic _V7Dramatic = V7EnDramatic.non;
        /// <summary>
        /// نمایشی.
        /// </summary>
        public V7EnDramatic V7Dramatic
        {
            get
            {

                return this._V7Dramatic;
            }
            set
            {
                this._V7Dramatic = value;
            }
        }
        private V7EnStone _V7Stone = V7EnStone.Snon;
        public V7EnStone V7Stone
        {
            get
            {

                return this._V7Stone;
            }
            set
            {
                this._V7Stone = value;
            }
        }

        /// <summary>
        /// The default Gnon adds nothing; only G produces output.
        /// </summary>
        private V7EnG _V7G = V7EnG.Gnon;
        public V7EnG V7G
        {
            get
            {

                return this._V7G;
            }
            set
            {
                this._V7G = value;
            }
        }

        /// <summary>
        /// AR is outside the cases handled by both summaries, so V7AR contributes only after it is
        /// set to A or R.
        /// </summary>
        private V7EnAR _v7AR = V7EnAR.AR;
        public V7EnAR V7AR
        {
            get
            {

                return this._v7AR;
            }
            set
            {
                this._v7AR = value;
            }
        }
        /// <summary>
        /// The default KLnon adds nothing; K and L produce output.
        /// </summary>
        private V7EnKL _v7KL = V7EnKL.KLnon;
        public V7EnKL V7KL
        {
            get
            {

                return this._v7KL;
            }
            set
            {
                this._v7KL = value;
            }
        }
        //------------------
        private V7En11 _v711 = V7En11.NotV11;
        /// <summary>
        /// V711 to V715 start at their Not members and are only stored here.
        /// </summary>
        public V7En11 V711
        {
            get { return _v711; }
            set { _v711 = value; }
        }

        private V7En12 _v712 = V7En12.NotV12;
        public V7En12 V712
        {
            get { return _v712; }
            set { _v712 = value; }
        }

        private V7En13 _v713 = V7En13.NotV13;
        public V7En13 V713
        {
            get { return _v713; }
            set { _v713 = value; }
        }

        private V7En14 _v714 = V7En14.NotV14;
        public V7En14 V714
        {
            get { return _v714; }
            set { _v714 = value; }
        }

        private V7En15 _v715 = V7En15.NotV15;
        public V7En15 V715
        {
            get { return _v715; }
            set { _v715 = value; }
        }

        //##################
        #endregion



        #region Serial texts

        /// <summary>
        /// متن شماره سری
        /// </summary>
        private string _R2 = string.Empty;
        /// <summary>
        /// R2 and R3 are stored as given, with no formatting or checks.
        /// </summary>
        public string R2
        {
            get
            {
                return this._R2;
            }
            set
            {
                this._R2 = value;
            }
        }
        //--------------------------------------
        /// <summary>
        /// متن شماره سری
        /// </summary>
        private string _R3 = string.Empty;
        public string R3
        {
            get
            {
                return this._R3;
            }
            set
            {
                this._R3 = value;
            }
        }
        //-------------------------------------
        #endregion
        //-------------------------------------
        private bool _Error = false;
        /// <summary>
        /// Stored flag only; no member of this class sets or reads it.
        /// </summary>
        public bool Error
        {
            get { return _Error; }
            set { _Error = value; }
        }

        /// <summary>
        /// Auto-property with no checks; it defaults to 0.
        /// </summary>
        public decimal ID { get; set; }
        private uint _UpdateTag = 0;
        /// <summary>
        /// Stored unsigned value; no member of this class changes or reads it.
        /// </summary>
        public uint UpdateTag
        {
            get { return _UpdateTag; }
            set { _UpdateTag = value; }
        }
    }
}
