/*
 * Maps a monster ID to a rectangle and two points by indexing one static table of
 * MonsterOverrideInfo entries, where an entry's position in the array is the ID. The table is
 * built the first time GetEvolvedRect is called, and all three lookups read that same shared array
 * afterwards. GetAttackOrigin and GetWeakPoint read the field but never fill it, so they depend on
 * GetEvolvedRect having run at least once. Each lookup checks only that the ID is below the array
 * length, and falls back to a fixed value when it is not: Vector2.Zero for the points, a 100 by
 * 100 rectangle at the origin for the rectangle.
 */
using Microsoft.Xna.Framework;

namespace PixelDice.Monster_Data
{
	/// <summary>
	/// The monster evolution rectangles.
	/// </summary>
	internal class MonsterEvolutionRectangles
	{
		/// <summary>
		/// Shared table behind all three lookups, indexed directly by monster ID. It stays null
		/// until the first call to GetEvolvedRect assigns it. That method is the only place that
		/// writes it, so once built the same array serves every later call. Because the ID is the
		/// array index, the position of each entry in the initializer is what ties it to a monster.
		/// </summary>
		private static MonsterOverrideInfo[] EvolvedRectangles;

        /// <summary>
        /// Returns the AttackOrigin of the entry stored at index MonsterID. It reads
        /// EvolvedRectangles.Length directly and never builds the table, so a caller has to make
        /// sure GetEvolvedRect has already run once. Otherwise the field is still null when Length
        /// is read. After that, the result comes straight from the array with no further
        /// calculation. For example, once the table exists, ID 0 yields the AttackOrigin of the
        /// first Striker entry, the one built with Rectangle(328, 766, 22, 9).
        /// </summary>
        internal static Vector2 GetAttackOrigin(int MonsterID)
        {
            // Only the upper bound is tested, so the ID must be non-negative. A negative ID passes
            // this comparison, and the array access then throws IndexOutOfRangeException. The
            // comparison is strict, so an ID equal to Length also fails here and takes the zero
            // fallback below. For example, with a table of length L, IDs 0 through L - 1 index the
            // array and L or more return Vector2.Zero.
            if (MonsterID < EvolvedRectangles.Length)
                return EvolvedRectangles[MonsterID].AttackOrigin;
            // Out-of-range IDs get (0, 0) rather than an exception. Callers cannot tell this
            // result apart from an entry whose own point is (0, 0). For example, the run of
            // entries at the start of the Shaman section is built with zero vectors, so they give
            // the same result.
            return Vector2.Zero;
        }

        /// <summary>
        /// Returns the WeakPoint of the entry at index MonsterID, using the same bounds rule and
        /// the same Vector2.Zero fallback as GetAttackOrigin. It also reads the field without
        /// building it, so GetEvolvedRect must have been called first. AttackOrigin and WeakPoint
        /// come from the same MonsterOverrideInfo object. Entries built with two equal vectors,
        /// such as (11, 6) and (11, 6) for the first Striker entry, can therefore give the same
        /// point from both methods, while entries built with different vectors give different ones.
        /// </summary>
        internal static Vector2 GetWeakPoint(int MonsterID)
        {
            // Indexing uses the raw ID with no offset, so the Shaman section's IDs simply continue
            // after the last Striker entry. Any entry inserted or removed earlier in the
            // initializer shifts the point returned for every later ID.
            if (MonsterID < EvolvedRectangles.Length)
                return EvolvedRectangles[MonsterID].WeakPoint;
            // A result of (0, 0) here means either the ID is at or past the end of the table, or
            // the entry itself holds a zero point. The method returns no flag that separates the
            // two cases.
            return Vector2.Zero;

        }

        /// <summary>
        /// Builds the shared table on its first call, then returns the DrawRect of the entry at
        /// index MonsterID. This is the only method that fills EvolvedRectangles, so it is the call
        /// that makes GetAttackOrigin and GetWeakPoint usable. The XNA Rectangle arguments are X,
        /// Y, Width and Height. For example, ID 0 returns a rectangle whose left edge is 328 and
        /// top edge is 766, with width 22 and height 9. Its right edge is therefore 350 and its
        /// bottom edge 775. An ID at or past the end returns Rectangle(0, 0, 100, 100) instead.
        /// </summary>
        internal static Rectangle GetEvolvedRect(int MonsterID)
        {
            // The null check makes the build happen once. Every later call skips the initializer
            // and reuses the existing array, so entries are never rebuilt or changed after the
            // first call. There is no locking around this check and assignment.
            if (EvolvedRectangles == null)
            {
                // The array's length is the number of entries listed, and each entry's position is
                // its monster ID. New entries are therefore added only at the end, since adding
                // anywhere else renumbers every entry after it. The two section comments split the
                // IDs into Striker entries first and Shaman entries after them. The Shaman section
                // opens with a run of entries built with Rectangle(0, 0, 1, 1) and zero vectors,
                // so those IDs return a 1 by 1 rectangle at the origin and (0, 0) points rather
                // than the out-of-range fallback. In the entries, the two points fall inside the
                // rectangle's width and height. For example, the first entry is 22 by 9 with
                // points (11, 6), and the 11 by 7 entry at (910, 391) uses x = 11, equal to its
                // width.
                EvolvedRectangles = new MonsterOverrideInfo[]{
                    //Striker Evolution Rects
                    new MonsterOverrideInfo(new Rectangle(328, 766, 22, 9), new Vector2(11, 6), new Vector2(11, 6)),
                    new MonsterOverrideInfo(new Rectangle(996, 436, 13, 14), new Vector2(7, 5), new Vector2(7, 8)),
                    new MonsterOverrideInfo(new Rectangle(744, 789, 12, 16), new Vector2(6, 3), new Vector2(6, 6)),
                    new MonsterOverrideInfo(new Rectangle(792, 788, 21, 15), new Vector2(11, 3), new Vector2(11, 9)),
                    new MonsterOverrideInfo(new Rectangle(1032, 617, 26, 27), new Vector2(23, 13), new Vector2(7, 13)),
                    new MonsterOverrideInfo(new Rectangle(562, 847, 7, 5), new Vector2(4, 3), new Vector2(4, 3)),
                    new MonsterOverrideInfo(new Rectangle(562, 853, 7, 5), new Vector2(4, 3), new Vector2(4, 3)),
                    new MonsterOverrideInfo(new Rectangle(267, 745, 22, 20), new Vector2(12, 11), new Vector2(12, 11)),
                    new MonsterOverrideInfo(new Rectangle(1065, 646, 39, 38), new Vector2(20, 13), new Vector2(20, 20)),
                    new MonsterOverrideInfo(new Rectangle(887, 966, 14, 12), new Vector2(7, 7), new Vector2(7, 7)),
                    new MonsterOverrideInfo(new Rectangle(910, 391, 11, 7), new Vector2(11, 5), new Vector2(6, 5)),
                    new MonsterOverrideInfo(new Rectangle(855, 695, 9, 13), new Vector2(5, 9), new Vector2(5, 5)),
                    new MonsterOverrideInfo(new Rectangle(1043, 601, 17, 15), new Vector2(9, 9), new Vector2(9, 9)),
                    new MonsterOverrideInfo(new Rectangle(933, 504, 12, 11), new Vector2(11, 5), new Vector2(10, 7)),
                    new MonsterOverrideInfo(new Rectangle(498, 894, 23, 12), new Vector2(23, 7), new Vector2(13, 7)),
                    new MonsterOverrideInfo(new Rectangle(989, 599, 17, 17), new Vector2(9, 8), new Vector2(9, 8)),
                    new MonsterOverrideInfo(new Rectangle(857, 709, 9, 19), new Vector2(5, 9), new Vector2(5, 9)),
                    new MonsterOverrideInfo(new Rectangle(896, 523, 18, 12), new Vector2(9, 3), new Vector2(9, 6)),
                    new MonsterOverrideInfo(new Rectangle(1083, 577, 23, 23), new Vector2(10, 11), new Vector2(10, 11)),
                    new MonsterOverrideInfo(new Rectangle(1044, 555, 18, 16), new Vector2(9, 2), new Vector2(9, 11)),
                    new MonsterOverrideInfo(new Rectangle(948, 644, 6, 14), new Vector2(3, 11), new Vector2(3, 11)),
                    new MonsterOverrideInfo(new Rectangle(990, 394, 13, 26), new Vector2(7, 10), new Vector2(7, 12)),
                    new MonsterOverrideInfo(new Rectangle(336, 744, 22, 17), new Vector2(12, 8), new Vector2(12, 8)),
                    new MonsterOverrideInfo(new Rectangle(563, 895, 16, 11), new Vector2(10, 5), new Vector2(10, 5)),
                    new MonsterOverrideInfo(new Rectangle(967, 549, 28, 25), new Vector2(14, 14), new Vector2(14, 14)),
                    new MonsterOverrideInfo(new Rectangle(1103, 618, 17, 26), new Vector2(9, 14), new Vector2(9, 14)),
                    new MonsterOverrideInfo(new Rectangle(973, 528, 25, 20), new Vector2(13, 16), new Vector2(13, 16)),
                    new MonsterOverrideInfo(new Rectangle(983, 505, 20, 22), new Vector2(10, 11), new Vector2(10, 11)),
                    new MonsterOverrideInfo(new Rectangle(937, 970, 19, 9), new Vector2(10, 5), new Vector2(10, 5)),
                    new MonsterOverrideInfo(new Rectangle(599, 907, 16, 10), new Vector2(8, 7), new Vector2(8, 7)),
                    new MonsterOverrideInfo(new Rectangle(997, 422, 14, 13), new Vector2(8, 2), new Vector2(7, 6)),
                    new MonsterOverrideInfo(new Rectangle(897, 536, 19, 21), new Vector2(10, 8), new Vector2(7, 13)),
                    new MonsterOverrideInfo(new Rectangle(604, 918, 14, 17), new Vector2(8, 9), new Vector2(8, 9)),
                    new MonsterOverrideInfo(new Rectangle(597, 936, 13, 14), new Vector2(9, 6), new Vector2(7, 4)),
                    new MonsterOverrideInfo(new Rectangle(1102, 557, 19, 19), new Vector2(10, 10), new Vector2(10, 10)),
                    new MonsterOverrideInfo(new Rectangle(562, 859, 7, 5), new Vector2(4, 3), new Vector2(4, 3)),
                    new MonsterOverrideInfo(new Rectangle(1008, 451, 18, 18), new Vector2(10, 13), new Vector2(10, 8)),
                    new MonsterOverrideInfo(new Rectangle(1040, 470, 19, 19), new Vector2(12, 7), new Vector2(12, 4)),
                    new MonsterOverrideInfo(new Rectangle(1048, 490, 25, 8), new Vector2(13, 4), new Vector2(13, 4)),
                    new MonsterOverrideInfo(new Rectangle(712, 327, 13, 11), new Vector2(12, 10), new Vector2(7, 9)),
                    new MonsterOverrideInfo(new Rectangle(174, 250, 12, 10), new Vector2(11, 4), new Vector2(9, 7)),
                    new MonsterOverrideInfo(new Rectangle(260, 688, 23, 14), new Vector2(12, 8), new Vector2(12, 8)),
                    new MonsterOverrideInfo(new Rectangle(246, 703, 14, 16), new Vector2(8, 9), new Vector2(8, 9)),
                    new MonsterOverrideInfo(new Rectangle(25, 731, 24, 16), new Vector2(12, 3), new Vector2(12, 8)),
                    new MonsterOverrideInfo(new Rectangle(295, 703, 18, 20), new Vector2(9, 9), new Vector2(9, 9)),
                    new MonsterOverrideInfo(new Rectangle(91, 730, 15, 17), new Vector2(8, 7), new Vector2(8, 9)),
                    new MonsterOverrideInfo(new Rectangle(527, 646, 19, 19), new Vector2(10, 7), new Vector2(10, 7)),
                    new MonsterOverrideInfo(new Rectangle(566, 553, 19, 20), new Vector2(10, 12), new Vector2(10, 12)),
                    new MonsterOverrideInfo(new Rectangle(579, 502, 15, 24), new Vector2(8, 7), new Vector2(8, 7)),
                    new MonsterOverrideInfo(new Rectangle(581, 444, 17, 32), new Vector2(9, 19), new Vector2(9, 14)),
                    new MonsterOverrideInfo(new Rectangle(561, 333, 15, 16), new Vector2(8, 9), new Vector2(8, 9)),
                    new MonsterOverrideInfo(new Rectangle(527, 666, 27, 16), new Vector2(15, 8), new Vector2(15, 8)),
                    new MonsterOverrideInfo(new Rectangle(484, 683, 22, 21), new Vector2(14, 5), new Vector2(14, 5)),
                    new MonsterOverrideInfo(new Rectangle(546, 683, 15, 24), new Vector2(8, 19), new Vector2(8, 19)),
                    new MonsterOverrideInfo(new Rectangle(582, 530, 16, 22), new Vector2(8, 16), new Vector2(8, 16)),
                    new MonsterOverrideInfo(new Rectangle(256, 138, 13, 7), new Vector2(13, 4), new Vector2(7, 4)),
                    new MonsterOverrideInfo(new Rectangle(563, 311, 22, 20), new Vector2(14, 9), new Vector2(14, 9)),
                    new MonsterOverrideInfo(new Rectangle(634, 549, 17, 27), new Vector2(10, 6), new Vector2(9, 19)),
                    new MonsterOverrideInfo(new Rectangle(638, 525, 21, 23), new Vector2(12, 15), new Vector2(12, 15)),
                    new MonsterOverrideInfo(new Rectangle(628, 154, 31, 25), new Vector2(26, 1), new Vector2(26, 9)),
                    new MonsterOverrideInfo(new Rectangle(635, 504, 23, 20), new Vector2(12, 10), new Vector2(12, 11)),
                    new MonsterOverrideInfo(new Rectangle(581, 425, 17, 18), new Vector2(9, 8), new Vector2(9, 8)),
                    new MonsterOverrideInfo(new Rectangle(612, 180, 15, 16), new Vector2(8, 3), new Vector2(8, 11)),
                    new MonsterOverrideInfo(new Rectangle(640, 489, 22, 14), new Vector2(12, 6), new Vector2(12, 8)),
                    new MonsterOverrideInfo(new Rectangle(643, 448, 25, 40), new Vector2(13, 10), new Vector2(13, 26)),
                    new MonsterOverrideInfo(new Rectangle(608, 197, 15, 28), new Vector2(8, 9), new Vector2(8, 9)),
                    new MonsterOverrideInfo(new Rectangle(137, 730, 13, 14), new Vector2(7, 9), new Vector2(7, 9)),
                    new MonsterOverrideInfo(new Rectangle(82, 748, 21, 14), new Vector2(10, 8), new Vector2(10, 8)),
                    new MonsterOverrideInfo(new Rectangle(182, 726, 16, 18), new Vector2(8, 9), new Vector2(8, 6)),
                    new MonsterOverrideInfo(new Rectangle(666, 180, 21, 15), new Vector2(11, 9), new Vector2(11, 5)),
                    new MonsterOverrideInfo(new Rectangle(36, 748, 11, 13), new Vector2(6, 4), new Vector2(6, 4)),
                    new MonsterOverrideInfo(new Rectangle(587, 646, 19, 19), new Vector2(9, 10), new Vector2(10, 11)),
                    new MonsterOverrideInfo(new Rectangle(598, 626, 15, 19), new Vector2(8, 4), new Vector2(8, 7)),
                    new MonsterOverrideInfo(new Rectangle(352, 707, 18, 15), new Vector2(9, 7), new Vector2(9, 7)),
                    new MonsterOverrideInfo(new Rectangle(358, 723, 17, 19), new Vector2(12, 11), new Vector2(12, 7)),
                    new MonsterOverrideInfo(new Rectangle(640, 428, 22, 19), new Vector2(12, 5), new Vector2(12, 8)),
                    new MonsterOverrideInfo(new Rectangle(726, 455, 30, 27), new Vector2(13, 5), new Vector2(15, 22)),
                    new MonsterOverrideInfo(new Rectangle(614, 399, 27, 25), new Vector2(14, 13), new Vector2(14, 13)),
                    new MonsterOverrideInfo(new Rectangle(310, 724, 14, 19), new Vector2(8, 9), new Vector2(8, 9)),
                    new MonsterOverrideInfo(new Rectangle(611, 332, 17, 17), new Vector2(9, 3), new Vector2(9, 3)),
                    new MonsterOverrideInfo(new Rectangle(622, 311, 12, 20), new Vector2(8, 8), new Vector2(7, 4)),
                    new MonsterOverrideInfo(new Rectangle(589, 288, 9, 22), new Vector2(5, 20), new Vector2(5, 20)),
                    new MonsterOverrideInfo(new Rectangle(594, 226, 21, 17), new Vector2(11, 2), new Vector2(11, 8)),
                    new MonsterOverrideInfo(new Rectangle(817, 455, 28, 28), new Vector2(18, 12), new Vector2(13, 12)),
                    new MonsterOverrideInfo(new Rectangle(679, 577, 21, 25), new Vector2(10, 9), new Vector2(10, 9)),
                    new MonsterOverrideInfo(new Rectangle(648, 618, 17, 27), new Vector2(10, 11), new Vector2(10, 17)),
                    new MonsterOverrideInfo(new Rectangle(681, 551, 10, 25), new Vector2(6, 9), new Vector2(6, 9)),
                    new MonsterOverrideInfo(new Rectangle(649, 646, 21, 19), new Vector2(11, 4), new Vector2(11, 9)),
                    new MonsterOverrideInfo(new Rectangle(722, 483, 26, 18), new Vector2(13, 11), new Vector2(13, 11)),
                    new MonsterOverrideInfo(new Rectangle(605, 666, 21, 16), new Vector2(12, 9), new Vector2(12, 9)),
                    new MonsterOverrideInfo(new Rectangle(702, 503, 18, 20), new Vector2(15, 10), new Vector2(15, 10)),
                    new MonsterOverrideInfo(new Rectangle(711, 424, 15, 30), new Vector2(13, 8), new Vector2(7, 14)),
                    new MonsterOverrideInfo(new Rectangle(632, 281, 20, 29), new Vector2(10, 8), new Vector2(10, 8)),
                    new MonsterOverrideInfo(new Rectangle(620, 376, 26, 22), new Vector2(13, 8), new Vector2(13, 8)),
                    new MonsterOverrideInfo(new Rectangle(656, 196, 15, 28), new Vector2(8, 15), new Vector2(8, 14)),
                    new MonsterOverrideInfo(new Rectangle(662, 225, 23, 18), new Vector2(12, 6), new Vector2(12, 6)),
                    new MonsterOverrideInfo(new Rectangle(628, 244, 19, 19), new Vector2(10, 11), new Vector2(10, 11)),
                    new MonsterOverrideInfo(new Rectangle(639, 351, 23, 24), new Vector2(12, 12), new Vector2(12, 12)),
                    new MonsterOverrideInfo(new Rectangle(692, 395, 21, 28), new Vector2(11, 8), new Vector2(11, 8)),
                    new MonsterOverrideInfo(new Rectangle(611, 683, 32, 28), new Vector2(16, 14), new Vector2(16, 14)),
                    new MonsterOverrideInfo(new Rectangle(712, 159, 19, 20), new Vector2(10, 8), new Vector2(10, 8)),
                    new MonsterOverrideInfo(new Rectangle(764, 502, 23, 21), new Vector2(14, 11), new Vector2(14, 11)),
                    new MonsterOverrideInfo(new Rectangle(605, 712, 29, 27), new Vector2(15, 25), new Vector2(14, 18)),
                    new MonsterOverrideInfo(new Rectangle(712, 524, 29, 26), new Vector2(15, 17), new Vector2(15, 17)),
                    new MonsterOverrideInfo(new Rectangle(690, 376, 15, 18), new Vector2(8, 8), new Vector2(8, 10)),
                    new MonsterOverrideInfo(new Rectangle(728, 376, 5, 18), new Vector2(3, 9), new Vector2(3, 9)),
                    new MonsterOverrideInfo(new Rectangle(609, 740, 26, 21), new Vector2(13, 12), new Vector2(13, 8)),
                    new MonsterOverrideInfo(new Rectangle(706, 368, 18, 7), new Vector2(13, 5), new Vector2(13, 5)),
                    new MonsterOverrideInfo(new Rectangle(680, 603, 23, 13), new Vector2(13, 9), new Vector2(13, 9)),
                    new MonsterOverrideInfo(new Rectangle(885, 451, 9, 31), new Vector2(5, 3), new Vector2(5, 3)),
                    new MonsterOverrideInfo(new Rectangle(796, 484, 19, 17), new Vector2(10, 9), new Vector2(10, 9)),
                    new MonsterOverrideInfo(new Rectangle(831, 502, 18, 21), new Vector2(9, 14), new Vector2(9, 14)),
                    new MonsterOverrideInfo(new Rectangle(663, 311, 14, 21), new Vector2(9, 11), new Vector2(9, 11)),
                    new MonsterOverrideInfo(new Rectangle(664, 333, 16, 16), new Vector2(9, 10), new Vector2(9, 10)),
                    new MonsterOverrideInfo(new Rectangle(548, 423, 5, 15), new Vector2(3, 6), new Vector2(3, 6)),
                    new MonsterOverrideInfo(new Rectangle(633, 266, 20, 14), new Vector2(10, 6), new Vector2(10, 6)),
                    new MonsterOverrideInfo(new Rectangle(684, 244, 15, 18), new Vector2(8, 11), new Vector2(8, 8)),
                    new MonsterOverrideInfo(new Rectangle(673, 668, 23, 14), new Vector2(12, 5), new Vector2(12, 5)),
                    new MonsterOverrideInfo(new Rectangle(858, 484, 21, 15), new Vector2(11, 8), new Vector2(11, 8)),
                    new MonsterOverrideInfo(new Rectangle(693, 263, 17, 18), new Vector2(9, 9), new Vector2(9, 9)),
                    new MonsterOverrideInfo(new Rectangle(252, 725, 21, 19), new Vector2(11, 4), new Vector2(11, 10)),
                    new MonsterOverrideInfo(new Rectangle(699, 683, 21, 29), new Vector2(10, 14), new Vector2(10, 14)),
                    new MonsterOverrideInfo(new Rectangle(691, 713, 25, 20), new Vector2(16, 12), new Vector2(16, 12)),
                    new MonsterOverrideInfo(new Rectangle(723, 180, 12, 12), new Vector2(9, 9), new Vector2(9, 7)),
                    new MonsterOverrideInfo(new Rectangle(693, 282, 19, 20), new Vector2(10, 9), new Vector2(10, 9)),
                    new MonsterOverrideInfo(new Rectangle(689, 734, 25, 15), new Vector2(15, 7), new Vector2(15, 3)),
                    new MonsterOverrideInfo(new Rectangle(705, 351, 17, 16), new Vector2(9, 7), new Vector2(9, 7)),
                    new MonsterOverrideInfo(new Rectangle(710, 646, 15, 21), new Vector2(9, 8), new Vector2(9, 8)),
                    new MonsterOverrideInfo(new Rectangle(886, 500, 16, 20), new Vector2(7, 16), new Vector2(8, 9)),
                    new MonsterOverrideInfo(new Rectangle(807, 524, 34, 30), new Vector2(19, 23), new Vector2(19, 15)),
                    new MonsterOverrideInfo(new Rectangle(724, 247, 7, 16), new Vector2(4, 8), new Vector2(4, 8)),
                    new MonsterOverrideInfo(new Rectangle(920, 484, 18, 19), new Vector2(12, 11), new Vector2(12, 11)),
                    new MonsterOverrideInfo(new Rectangle(679, 750, 15, 12), new Vector2(5, 4), new Vector2(5, 4)),
                    new MonsterOverrideInfo(new Rectangle(735, 555, 31, 20), new Vector2(19, 11), new Vector2(19, 13)),
                    new MonsterOverrideInfo(new Rectangle(811, 555, 16, 17), new Vector2(8, 13), new Vector2(8, 5)),
                    new MonsterOverrideInfo(new Rectangle(724, 193, 13, 9), new Vector2(7, 4), new Vector2(7, 4)),
                    new MonsterOverrideInfo(new Rectangle(746, 576, 22, 19), new Vector2(11, 11), new Vector2(11, 11)),
                    new MonsterOverrideInfo(new Rectangle(717, 619, 32, 25), new Vector2(17, 6), new Vector2(16, 9)),
                    new MonsterOverrideInfo(new Rectangle(609, 762, 26, 25), new Vector2(13, 16), new Vector2(13, 19)),
                    new MonsterOverrideInfo(new Rectangle(610, 788, 27, 26), new Vector2(14, 14), new Vector2(14, 14)),
                    new MonsterOverrideInfo(new Rectangle(902, 935, 29, 30), new Vector2(14, 8), new Vector2(13, 21)),
                    new MonsterOverrideInfo(new Rectangle(742, 669, 20, 13), new Vector2(16, 10), new Vector2(10, 8)),
                    new MonsterOverrideInfo(new Rectangle(755, 683, 11, 11), new Vector2(9, 7), new Vector2(9, 7)),
                    new MonsterOverrideInfo(new Rectangle(921, 470, 15, 13), new Vector2(8, 9), new Vector2(8, 9)),
                    new MonsterOverrideInfo(new Rectangle(761, 597, 32, 21), new Vector2(21, 8), new Vector2(21, 8)),
                    new MonsterOverrideInfo(new Rectangle(766, 646, 21, 22), new Vector2(6, 8), new Vector2(6, 8)),
                    new MonsterOverrideInfo(new Rectangle(816, 573, 23, 21), new Vector2(19, 19), new Vector2(19, 19)),
                    new MonsterOverrideInfo(new Rectangle(853, 595, 25, 21), new Vector2(16, 15), new Vector2(16, 15)),
                    new MonsterOverrideInfo(new Rectangle(889, 574, 24, 20), new Vector2(12, 12), new Vector2(12, 12)),
                    new MonsterOverrideInfo(new Rectangle(597, 815, 25, 29), new Vector2(13, 8), new Vector2(13, 16)),
                    new MonsterOverrideInfo(new Rectangle(689, 763, 25, 25), new Vector2(13, 14), new Vector2(13, 14)),
                    new MonsterOverrideInfo(new Rectangle(825, 619, 41, 26), new Vector2(20, 20), new Vector2(16, 11)),
                    new MonsterOverrideInfo(new Rectangle(511, 811, 29, 35), new Vector2(15, 3), new Vector2(15, 10)),
                    new MonsterOverrideInfo(new Rectangle(684, 789, 17, 26), new Vector2(9, 15), new Vector2(9, 10)),
                    new MonsterOverrideInfo(new Rectangle(836, 646, 25, 24), new Vector2(13, 9), new Vector2(13, 13)),
                    new MonsterOverrideInfo(new Rectangle(809, 671, 25, 23), new Vector2(21, 4), new Vector2(15, 19)),
                    new MonsterOverrideInfo(new Rectangle(777, 695, 33, 30), new Vector2(25, 15), new Vector2(17, 17)),
                    new MonsterOverrideInfo(new Rectangle(927, 595, 21, 21), new Vector2(15, 5), new Vector2(11, 16)),
                    new MonsterOverrideInfo(new Rectangle(959, 575, 19, 19), new Vector2(10, 11), new Vector2(10, 11)),
                    new MonsterOverrideInfo(new Rectangle(941, 617, 31, 26), new Vector2(28, 12), new Vector2(28, 12)),
                    new MonsterOverrideInfo(new Rectangle(769, 726, 27, 19), new Vector2(14, 9), new Vector2(14, 9)),
                    new MonsterOverrideInfo(new Rectangle(663, 816, 13, 15), new Vector2(7, 2), new Vector2(7, 10)),
                    new MonsterOverrideInfo(new Rectangle(880, 671, 18, 22), new Vector2(15, 3), new Vector2(12, 16)),
                    new MonsterOverrideInfo(new Rectangle(441, 811, 19, 29), new Vector2(11, 10), new Vector2(11, 14)),
                    new MonsterOverrideInfo(new Rectangle(933, 451, 27, 18), new Vector2(17, 12), new Vector2(17, 12)),
                    new MonsterOverrideInfo(new Rectangle(983, 646, 20, 32), new Vector2(10, 7), new Vector2(10, 7)),
                    new MonsterOverrideInfo(new Rectangle(769, 746, 28, 16), new Vector2(15, 8), new Vector2(15, 8)),
                    new MonsterOverrideInfo(new Rectangle(770, 763, 28, 24), new Vector2(14, 13), new Vector2(14, 13)),
                    new MonsterOverrideInfo(new Rectangle(926, 421, 27, 29), new Vector2(14, 18), new Vector2(14, 18)),
                    new MonsterOverrideInfo(new Rectangle(904, 647, 15, 23), new Vector2(9, 4), new Vector2(9, 10)),
                    new MonsterOverrideInfo(new Rectangle(714, 816, 16, 25), new Vector2(8, 16), new Vector2(8, 16)),
                    new MonsterOverrideInfo(new Rectangle(1132, 530, 23, 26), new Vector2(12, 15), new Vector2(12, 15)),
                    new MonsterOverrideInfo(new Rectangle(924, 399, 25, 21), new Vector2(13, 16), new Vector2(13, 10)),
                    new MonsterOverrideInfo(new Rectangle(601, 845, 22, 21), new Vector2(12, 10), new Vector2(12, 10)),
                    new MonsterOverrideInfo(new Rectangle(974, 470, 20, 14), new Vector2(10, 5), new Vector2(10, 5)),
                    new MonsterOverrideInfo(new Rectangle(591, 867, 27, 27), new Vector2(25, 14), new Vector2(15, 15)),
                    new MonsterOverrideInfo(new Rectangle(983, 935, 20, 25), new Vector2(13, 15), new Vector2(13, 15)),
                    new MonsterOverrideInfo(new Rectangle(499, 847, 25, 23), new Vector2(14, 3), new Vector2(14, 19)),
                    new MonsterOverrideInfo(new Rectangle(167, 745, 40, 20), new Vector2(20, 10), new Vector2(20, 10)),
                    new MonsterOverrideInfo(new Rectangle(157, 766, 31, 33), new Vector2(16, 20), new Vector2(16, 20)),
                    new MonsterOverrideInfo(new Rectangle(876, 558, 30, 15), new Vector2(15, 10), new Vector2(15, 6)),
                    
                    //Shaman Evolution Rects
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(0,0,1,1),new Vector2(0,0),new Vector2(0,0)),
                    new MonsterOverrideInfo(new Rectangle(503, 773, 36,	37), new Vector2(18,20), new Vector2(18,20)),
                    new MonsterOverrideInfo(new Rectangle(204, 806, 35,	23), new Vector2(18,14), new Vector2(18,14)),
                    new MonsterOverrideInfo(new Rectangle(410, 777, 30,	33), new Vector2(15,23), new Vector2(15,15)),
                    new MonsterOverrideInfo(new Rectangle(377, 811, 21,	20), new Vector2(11,11), new Vector2(11,7)),
                    new MonsterOverrideInfo(new Rectangle(515, 871, 23,	22), new Vector2(16,12), new Vector2(16,8)),
                    new MonsterOverrideInfo(new Rectangle(498, 746, 41,	26), new Vector2(25,15), new Vector2(25,15)),
                    new MonsterOverrideInfo(new Rectangle(706, 303, 12,	23), new Vector2(6,14), new Vector2(6,10)),
                    new MonsterOverrideInfo(new Rectangle(408, 746, 23,	28), new Vector2(10,15), new Vector2(10,15)),
                    new MonsterOverrideInfo(new Rectangle(249, 766, 27,	33), new Vector2(14,15), new Vector2(14,15)),
                    new MonsterOverrideInfo(new Rectangle(978, 485,	21,	19), new Vector2(11,10), new Vector2(11,10)),
                    new MonsterOverrideInfo(new Rectangle(298, 802, 21,	29), new Vector2(11,18), new Vector2(11,7)),
                    new MonsterOverrideInfo(new Rectangle(329, 776, 23,	25), new Vector2(12,19), new Vector2(12,15)),
                    new MonsterOverrideInfo(new Rectangle(1089,	470, 8,	19), new Vector2(4,8), new Vector2(4,8)),
                    new MonsterOverrideInfo(new Rectangle(1054,	412, 26,27), new Vector2(13,8), new Vector2(13,11)),
                    new MonsterOverrideInfo(new Rectangle(1038,	391, 19,20), new Vector2(10,11), new Vector2(10,13)),
                    new MonsterOverrideInfo(new Rectangle(1107,	499, 24,24), new Vector2(13,13), new Vector2(13,13)),
                    new MonsterOverrideInfo(new Rectangle(1091,	601, 11,14), new Vector2(6,7), new Vector2(6,7)),
                    new MonsterOverrideInfo(new Rectangle(1038,	366, 20,24), new Vector2(10,11), new Vector2(7,18)),
                    new MonsterOverrideInfo(new Rectangle(1166,	557, 23,21), new Vector2(12,9), new Vector2(12,15)),
                    new MonsterOverrideInfo(new Rectangle(1138,	601, 22,14), new Vector2(11,6), new Vector2(11,6)),
                    new MonsterOverrideInfo(new Rectangle(1156,	579, 24,20), new Vector2(12,5), new Vector2(12,5)),
                    new MonsterOverrideInfo(new Rectangle(1156,	616, 16,29), new Vector2(8,18), new Vector2(8,18)),
                    new MonsterOverrideInfo(new Rectangle(1096,	395, 17,16), new Vector2(9,8), new Vector2(9,8)),
                    new MonsterOverrideInfo(new Rectangle(1132,	478, 24,20), new Vector2(13,13), new Vector2(12,10)),
                    new MonsterOverrideInfo(new Rectangle(1127,	457, 17,20), new Vector2(10,15), new Vector2(10,15)),
                    new MonsterOverrideInfo(new Rectangle(1173,	457, 9,20), new Vector2(5,14), new Vector2(5,10)),
                    new MonsterOverrideInfo(new Rectangle(1100,	367, 19,27), new Vector2(11,14), new Vector2(11,11)),
                    new MonsterOverrideInfo(new Rectangle(597,951,14,7), new Vector2(13,2), new Vector2(6,5)),
                    new MonsterOverrideInfo(new Rectangle(1133,	427, 23,29), new Vector2(12,16), new Vector2(12,16)),
                    new MonsterOverrideInfo(new Rectangle(1048,	343, 27,22), new Vector2(25,10), new Vector2(16,9)),
                    new MonsterOverrideInfo(new Rectangle(1053,	684, 27,21), new Vector2(15,9), new Vector2(15,9)),
                    new MonsterOverrideInfo(new Rectangle(1118,	346, 13,20), new Vector2(7,4), new Vector2(7,13)),
                    new MonsterOverrideInfo(new Rectangle(1207,	534, 25,22), new Vector2(13,10), new Vector2(13,10)),
                    new MonsterOverrideInfo(new Rectangle(1054,	316, 28,26), new Vector2(14,10), new Vector2(14,18)),
                    new MonsterOverrideInfo(new Rectangle(1068,	291, 42,24), new Vector2(22,12), new Vector2(22,12)),
                    new MonsterOverrideInfo(new Rectangle(1049,	706, 23,23), new Vector2(19,6), new Vector2(19,6)),
                    new MonsterOverrideInfo(new Rectangle(1138,	320, 25,25), new Vector2(18,11), new Vector2(18,14)),
                    new MonsterOverrideInfo(new Rectangle(1180,	293, 25,26), new Vector2(23,8), new Vector2(16,16)),
                    new MonsterOverrideInfo(new Rectangle(1163,	346, 16,20), new Vector2(8,3), new Vector2(13,14)),
                    new MonsterOverrideInfo(new Rectangle(1176,	367, 35,26), new Vector2(26,14), new Vector2(16,16)),
                    new MonsterOverrideInfo(new Rectangle(1240,	557, 25,21), new Vector2(16,9), new Vector2(16,13)),
                    new MonsterOverrideInfo(new Rectangle(1242,	579, 35,20), new Vector2(30,11), new Vector2(14,11)),
                    new MonsterOverrideInfo(new Rectangle(1228,	346, 30,20), new Vector2(27,16), new Vector2(16,12)),
                    new MonsterOverrideInfo(new Rectangle(1137,	684, 27,22), new Vector2(16,9), new Vector2(16,16)),
                    new MonsterOverrideInfo(new Rectangle(1185,	499, 27,28), new Vector2(14,19), new Vector2(14,19)),
                    new MonsterOverrideInfo(new Rectangle(1213,	479, 30,19), new Vector2(22,8), new Vector2(20,13)),
                    new MonsterOverrideInfo(new Rectangle(1053,	800, 27,31), new Vector2(14,18), new Vector2(13,15)),
                    new MonsterOverrideInfo(new Rectangle(1141,	777, 18,22), new Vector2(9,11), new Vector2(9,11)),
                    new MonsterOverrideInfo(new Rectangle(1223,	600, 32,27), new Vector2(16,15), new Vector2(16,15)),
                    new MonsterOverrideInfo(new Rectangle(1019,	575, 19,21), new Vector2(12,10), new Vector2(12,10)),
                    new MonsterOverrideInfo(new Rectangle(1044,	499, 18,24), new Vector2(9,5), new Vector2(9,16)),
                    new MonsterOverrideInfo(new Rectangle(1053,	524, 27,30), new Vector2(14,12), new Vector2(14,12)),
                    new MonsterOverrideInfo(new Rectangle(1067,	440, 20,29), new Vector2(10,18), new Vector2(10,18)),
                    new MonsterOverrideInfo(new Rectangle(1128,	707, 30,23), new Vector2(21,8), new Vector2(21,14)),
                    new MonsterOverrideInfo(new Rectangle(1221,	458, 27,20), new Vector2(14,9), new Vector2(14,9)),
                    new MonsterOverrideInfo(new Rectangle(1169,	394, 36,16), new Vector2(29,9), new Vector2(22,9)),
                    new MonsterOverrideInfo(new Rectangle(1199,	428, 17,28), new Vector2(9,11), new Vector2(9,18)),
                    new MonsterOverrideInfo(new Rectangle(1216,	321, 25,24), new Vector2(12,18), new Vector2(12,18)),
                    new MonsterOverrideInfo(new Rectangle(1218,	628, 27,17), new Vector2(26,11), new Vector2(17,11)),
                    new MonsterOverrideInfo(new Rectangle(1168,	646, 22,17), new Vector2(18,3), new Vector2(15,12)),
                    new MonsterOverrideInfo(new Rectangle(1170,	664, 24,19), new Vector2(12,10), new Vector2(12,10)),
                    new MonsterOverrideInfo(new Rectangle(1261,	293, 28,25), new Vector2(16,10), new Vector2(16,10)),
                    new MonsterOverrideInfo(new Rectangle(1269,	499, 27,31), new Vector2(14,3), new Vector2(14,15)),
                    new MonsterOverrideInfo(new Rectangle(1296,	531, 34,23), new Vector2(26,14), new Vector2(26,17)),
                    new MonsterOverrideInfo(new Rectangle(1218, 684, 24, 20), new Vector2(24,8), new Vector2(16,12)),
                    new MonsterOverrideInfo(new Rectangle(1248,	663, 27,20), new Vector2(27,8), new Vector2(18,12)),
                    new MonsterOverrideInfo(new Rectangle(1216, 705, 25, 25), new Vector2(11,19), new Vector2(11,19)),
                    new MonsterOverrideInfo(new Rectangle(1055,	731, 29,22), new Vector2(25,16), new Vector2(15,15)),
                    new MonsterOverrideInfo(new Rectangle(1320,	555, 27,23), new Vector2(23,15), new Vector2(16,14)),
                    new MonsterOverrideInfo(new Rectangle(1310,	600, 20,25), new Vector2(12,9), new Vector2(9,14)),
                    new MonsterOverrideInfo(new Rectangle(1288,	319, 19,23), new Vector2(12,16), new Vector2(11,8)),
                    new MonsterOverrideInfo(new Rectangle(1122,	412, 13,14), new Vector2(7,10), new Vector2(7,10)),
                    new MonsterOverrideInfo(new Rectangle(1315,	343, 24,25), new Vector2(13,17), new Vector2(13,17)),
                    new MonsterOverrideInfo(new Rectangle(1137,	731, 21,22), new Vector2(11,8), new Vector2(11,8)),
                    new MonsterOverrideInfo(new Rectangle(1167,	411, 16,15), new Vector2(8,9), new Vector2(8,9)),
                    new MonsterOverrideInfo(new Rectangle(1345,	294, 25,24), new Vector2(13,8), new Vector2(13,13)),
                    new MonsterOverrideInfo(new Rectangle(1271,	369, 22,26), new Vector2(11,19), new Vector2(11,15)),
                    new MonsterOverrideInfo(new Rectangle(1383,	530, 16,24), new Vector2(9,9), new Vector2(7,13)),
                    new MonsterOverrideInfo(new Rectangle(1207,	731, 25,21), new Vector2(14,14), new Vector2(14,14)),
                    new MonsterOverrideInfo(new Rectangle(1298,	628,23,17), new Vector2(20,10), new Vector2(14,10)),
                    new MonsterOverrideInfo(new Rectangle(1347,	319, 18,22), new Vector2(9,8), new Vector2(10,17)),
                    new MonsterOverrideInfo(new Rectangle(1345,	499, 19,31), new Vector2(12,15), new Vector2(12,15)),
                    new MonsterOverrideInfo(new Rectangle(849, 729, 13,12), new Vector2(7,6), new Vector2(7,6)),
                    new MonsterOverrideInfo(new Rectangle(1303,	489,27,9), new Vector2(14,6), new Vector2(14,6)),
                    new MonsterOverrideInfo(new Rectangle(1336,	579,21,17), new Vector2(11,10), new Vector2(11,10)),
                    new MonsterOverrideInfo(new Rectangle(1237,	646,22,16), new Vector2(12,6), new Vector2(11,10)),
                    new MonsterOverrideInfo(new Rectangle(1288,	684, 19, 20), new Vector2(10,11), new Vector2(10,11)),
                    new MonsterOverrideInfo(new Rectangle(1215,	414,13,13), new Vector2(7,4), new Vector2(7,6)),
                    new MonsterOverrideInfo(new Rectangle(1305,	461,27,27), new Vector2(13,16), new Vector2(13,16)),
                    new MonsterOverrideInfo(new Rectangle(1423,	294, 25, 21), new Vector2(13,13), new Vector2(13,13)),
                    new MonsterOverrideInfo(new Rectangle(1066,	754, 40, 22), new Vector2(20,12), new Vector2(20,12)),
                    new MonsterOverrideInfo(new Rectangle(1173,	754, 24, 22), new Vector2(12,13), new Vector2(12,13)),
                    new MonsterOverrideInfo(new Rectangle(1052,	777,34,22), new Vector2(19,13), new Vector2(19,13)),
                    new MonsterOverrideInfo(new Rectangle(1265,	396,21,18), new Vector2(12,13), new Vector2(12,13)),
                    new MonsterOverrideInfo(new Rectangle(1292,	705,23,24), new Vector2(11,13), new Vector2(11,13)),
                    new MonsterOverrideInfo(new Rectangle(1376,	597,25,29), new Vector2(19,12), new Vector2(18,7)),
                    new MonsterOverrideInfo(new Rectangle(1395,	473,35,25), new Vector2(20,24), new Vector2(19,16)),
                    new MonsterOverrideInfo(new Rectangle(1258,	430,22,27), new Vector2(17,9), new Vector2(10,8)),
                    new MonsterOverrideInfo(new Rectangle(1342,	369,24,27), new Vector2(15,17), new Vector2(15,17)),
                    new MonsterOverrideInfo(new Rectangle(1390,	342,24,26), new Vector2(14,20), new Vector2(14,20)),
                };
            }
            // Same upper-bound-only test as the point lookups: a negative ID passes it and the
            // indexing throws, and an ID equal to Length falls through. The fallback rectangle is
            // 100 by 100, far larger than any entry in the table. For example, an entry such as
            // Rectangle(167, 745, 40, 20) is 40 by 20, so a 100 by 100 result signals that the ID
            // was out of range.
            if (MonsterID < EvolvedRectangles.Length)
                return EvolvedRectangles[MonsterID].DrawRect;

            //... otherwise, the monster is invalid (and is going to break)
            return new Rectangle(0, 0, 100, 100);
        }
    }
}
