namespace Localization
{
	internal partial class StringTable
	{
		/// <summary>
		/// Each GetStringN returns slot N of Cache, and calls DecodeAndCache only when that slot
		/// reads null. The first argument to DecodeAndCache is always the same N as the slot index
		/// and the method name. If the two ever differ, the getter reads one slot but hands a
		/// different slot to DecodeAndCache. The second argument is a start offset and the third is
		/// a length. Across this file each start offset equals the previous start plus the previous
		/// length, so the ranges sit back to back with no gaps and no overlaps. Here 6803 plus 11
		/// gives 6814, which is where GetString356 starts.
		/// </summary>
		public static string GetString355()
		{
			// With ??, a non-null value already in slot 355 is returned without calling
			// DecodeAndCache. The read and the call are two separate steps, so two threads that
			// both see null can each call DecodeAndCache for slot 355. If slot 355 is still null
			// after a call, the next call goes through DecodeAndCache again.
			return StringTable.Cache[355] ?? StringTable.DecodeAndCache(355, 6803, 11);
		}

		public static string GetString356()
		{
			// Start 6814 is 6803 plus 11 from slot 355. This range covers 6814 through 6847, which
			// is 34 positions, and the next slot starts at 6848.
			return StringTable.Cache[356] ?? StringTable.DecodeAndCache(356, 6814, 34);
		}

		public static string GetString357()
		{
			return StringTable.Cache[357] ?? StringTable.DecodeAndCache(357, 6848, 39);
		}

		public static string GetString358()
		{
			return StringTable.Cache[358] ?? StringTable.DecodeAndCache(358, 6887, 14);
		}

		public static string GetString359()
		{
			return StringTable.Cache[359] ?? StringTable.DecodeAndCache(359, 6901, 56);
		}

		public static string GetString360()
		{
			// Short lengths sit between longer ones with no padding. Slot 359 ends at 6901 plus
			// 56, which is 6957, and this six-position range ends where slot 361 begins at 6963.
			return StringTable.Cache[360] ?? StringTable.DecodeAndCache(360, 6957, 6);
		}

		public static string GetString361()
		{
			return StringTable.Cache[361] ?? StringTable.DecodeAndCache(361, 6963, 10);
		}

		public static string GetString362()
		{
			return StringTable.Cache[362] ?? StringTable.DecodeAndCache(362, 6973, 24);
		}

		public static string GetString363()
		{
			return StringTable.Cache[363] ?? StringTable.DecodeAndCache(363, 6997, 5);
		}

		public static string GetString364()
		{
			return StringTable.Cache[364] ?? StringTable.DecodeAndCache(364, 7002, 7);
		}

		public static string GetString365()
		{
			return StringTable.Cache[365] ?? StringTable.DecodeAndCache(365, 7009, 2);
		}

		public static string GetString366()
		{
			// At 82 positions this is one of the larger ranges. Its end, 7011 plus 82, is 7093,
			// the start of slot 367. Changing this length moves every later start offset in the
			// file by the same amount.
			return StringTable.Cache[366] ?? StringTable.DecodeAndCache(366, 7011, 82);
		}

		public static string GetString367()
		{
			return StringTable.Cache[367] ?? StringTable.DecodeAndCache(367, 7093, 76);
		}

		public static string GetString368()
		{
			return StringTable.Cache[368] ?? StringTable.DecodeAndCache(368, 7169, 20);
		}

		public static string GetString369()
		{
			return StringTable.Cache[369] ?? StringTable.DecodeAndCache(369, 7189, 20);
		}

		public static string GetString370()
		{
			return StringTable.Cache[370] ?? StringTable.DecodeAndCache(370, 7209, 19);
		}

		public static string GetString371()
		{
			return StringTable.Cache[371] ?? StringTable.DecodeAndCache(371, 7228, 19);
		}

		public static string GetString372()
		{
			return StringTable.Cache[372] ?? StringTable.DecodeAndCache(372, 7247, 16);
		}

		public static string GetString373()
		{
			return StringTable.Cache[373] ?? StringTable.DecodeAndCache(373, 7263, 21);
		}

		public static string GetString374()
		{
			return StringTable.Cache[374] ?? StringTable.DecodeAndCache(374, 7284, 14);
		}

		public static string GetString375()
		{
			return StringTable.Cache[375] ?? StringTable.DecodeAndCache(375, 7298, 8);
		}

		public static string GetString376()
		{
			return StringTable.Cache[376] ?? StringTable.DecodeAndCache(376, 7306, 12);
		}

		public static string GetString377()
		{
			return StringTable.Cache[377] ?? StringTable.DecodeAndCache(377, 7318, 21);
		}

		public static string GetString378()
		{
			return StringTable.Cache[378] ?? StringTable.DecodeAndCache(378, 7339, 25);
		}

		public static string GetString379()
		{
			return StringTable.Cache[379] ?? StringTable.DecodeAndCache(379, 7364, 6);
		}

		public static string GetString380()
		{
			return StringTable.Cache[380] ?? StringTable.DecodeAndCache(380, 7370, 17);
		}

		public static string GetString381()
		{
			return StringTable.Cache[381] ?? StringTable.DecodeAndCache(381, 7387, 14);
		}

		public static string GetString382()
		{
			// This is the smallest length in the file, a single position at 7401. Slots 383 and
			// 384 follow at 7402 with length 2 and 7404 with length 3, and slot 385 starts at
			// 7407.
			return StringTable.Cache[382] ?? StringTable.DecodeAndCache(382, 7401, 1);
		}

		public static string GetString383()
		{
			return StringTable.Cache[383] ?? StringTable.DecodeAndCache(383, 7402, 2);
		}

		public static string GetString384()
		{
			return StringTable.Cache[384] ?? StringTable.DecodeAndCache(384, 7404, 3);
		}

		public static string GetString385()
		{
			return StringTable.Cache[385] ?? StringTable.DecodeAndCache(385, 7407, 50);
		}

		public static string GetString386()
		{
			return StringTable.Cache[386] ?? StringTable.DecodeAndCache(386, 7457, 20);
		}

		public static string GetString387()
		{
			return StringTable.Cache[387] ?? StringTable.DecodeAndCache(387, 7477, 4);
		}

		public static string GetString388()
		{
			return StringTable.Cache[388] ?? StringTable.DecodeAndCache(388, 7481, 16);
		}

		public static string GetString389()
		{
			return StringTable.Cache[389] ?? StringTable.DecodeAndCache(389, 7497, 6);
		}

		public static string GetString390()
		{
			return StringTable.Cache[390] ?? StringTable.DecodeAndCache(390, 7503, 24);
		}

		public static string GetString391()
		{
			return StringTable.Cache[391] ?? StringTable.DecodeAndCache(391, 7527, 1);
		}

		public static string GetString392()
		{
			return StringTable.Cache[392] ?? StringTable.DecodeAndCache(392, 7528, 16);
		}

		public static string GetString393()
		{
			return StringTable.Cache[393] ?? StringTable.DecodeAndCache(393, 7544, 18);
		}

		public static string GetString394()
		{
			return StringTable.Cache[394] ?? StringTable.DecodeAndCache(394, 7562, 10);
		}

		public static string GetString395()
		{
			return StringTable.Cache[395] ?? StringTable.DecodeAndCache(395, 7572, 18);
		}

		public static string GetString396()
		{
			// Slots 396 and 397 each take one position, 7590 and 7591. They are still separate
			// ranges, because equal lengths never mean shared data here.
			return StringTable.Cache[396] ?? StringTable.DecodeAndCache(396, 7590, 1);
		}

		public static string GetString397()
		{
			return StringTable.Cache[397] ?? StringTable.DecodeAndCache(397, 7591, 1);
		}

		public static string GetString398()
		{
			return StringTable.Cache[398] ?? StringTable.DecodeAndCache(398, 7592, 12);
		}

		public static string GetString399()
		{
			return StringTable.Cache[399] ?? StringTable.DecodeAndCache(399, 7604, 19);
		}

		public static string GetString400()
		{
			return StringTable.Cache[400] ?? StringTable.DecodeAndCache(400, 7623, 12);
		}

		public static string GetString401()
		{
			return StringTable.Cache[401] ?? StringTable.DecodeAndCache(401, 7635, 12);
		}

		public static string GetString402()
		{
			return StringTable.Cache[402] ?? StringTable.DecodeAndCache(402, 7647, 22);
		}

		public static string GetString403()
		{
			return StringTable.Cache[403] ?? StringTable.DecodeAndCache(403, 7669, 23);
		}

		public static string GetString404()
		{
			return StringTable.Cache[404] ?? StringTable.DecodeAndCache(404, 7692, 24);
		}

		public static string GetString405()
		{
			return StringTable.Cache[405] ?? StringTable.DecodeAndCache(405, 7716, 35);
		}

		public static string GetString406()
		{
			return StringTable.Cache[406] ?? StringTable.DecodeAndCache(406, 7751, 16);
		}

		public static string GetString407()
		{
			return StringTable.Cache[407] ?? StringTable.DecodeAndCache(407, 7767, 16);
		}

		public static string GetString408()
		{
			return StringTable.Cache[408] ?? StringTable.DecodeAndCache(408, 7783, 30);
		}

		public static string GetString409()
		{
			return StringTable.Cache[409] ?? StringTable.DecodeAndCache(409, 7813, 28);
		}

		public static string GetString410()
		{
			return StringTable.Cache[410] ?? StringTable.DecodeAndCache(410, 7841, 9);
		}

		public static string GetString411()
		{
			return StringTable.Cache[411] ?? StringTable.DecodeAndCache(411, 7850, 4);
		}

		public static string GetString412()
		{
			return StringTable.Cache[412] ?? StringTable.DecodeAndCache(412, 7854, 13);
		}

		public static string GetString413()
		{
			return StringTable.Cache[413] ?? StringTable.DecodeAndCache(413, 7867, 17);
		}

		public static string GetString414()
		{
			return StringTable.Cache[414] ?? StringTable.DecodeAndCache(414, 7884, 18);
		}

		public static string GetString415()
		{
			return StringTable.Cache[415] ?? StringTable.DecodeAndCache(415, 7902, 11);
		}

		public static string GetString416()
		{
			return StringTable.Cache[416] ?? StringTable.DecodeAndCache(416, 7913, 14);
		}

		public static string GetString417()
		{
			return StringTable.Cache[417] ?? StringTable.DecodeAndCache(417, 7927, 1);
		}

		public static string GetString418()
		{
			return StringTable.Cache[418] ?? StringTable.DecodeAndCache(418, 7928, 14);
		}

		public static string GetString419()
		{
			// The length of 86 runs from 7942 to 8027, so slot 420 starts at 8028. Any shift in
			// this long range carries forward to every later getter.
			return StringTable.Cache[419] ?? StringTable.DecodeAndCache(419, 7942, 86);
		}

		public static string GetString420()
		{
			return StringTable.Cache[420] ?? StringTable.DecodeAndCache(420, 8028, 11);
		}

		public static string GetString421()
		{
			return StringTable.Cache[421] ?? StringTable.DecodeAndCache(421, 8039, 24);
		}

		public static string GetString422()
		{
			return StringTable.Cache[422] ?? StringTable.DecodeAndCache(422, 8063, 29);
		}

		public static string GetString423()
		{
			return StringTable.Cache[423] ?? StringTable.DecodeAndCache(423, 8092, 22);
		}

		public static string GetString424()
		{
			return StringTable.Cache[424] ?? StringTable.DecodeAndCache(424, 8114, 24);
		}

		public static string GetString425()
		{
			return StringTable.Cache[425] ?? StringTable.DecodeAndCache(425, 8138, 14);
		}

		public static string GetString426()
		{
			return StringTable.Cache[426] ?? StringTable.DecodeAndCache(426, 8152, 24);
		}

		public static string GetString427()
		{
			return StringTable.Cache[427] ?? StringTable.DecodeAndCache(427, 8176, 14);
		}

		public static string GetString428()
		{
			return StringTable.Cache[428] ?? StringTable.DecodeAndCache(428, 8190, 25);
		}

		public static string GetString429()
		{
			return StringTable.Cache[429] ?? StringTable.DecodeAndCache(429, 8215, 1);
		}

		public static string GetString430()
		{
			return StringTable.Cache[430] ?? StringTable.DecodeAndCache(430, 8216, 16);
		}

		public static string GetString431()
		{
			return StringTable.Cache[431] ?? StringTable.DecodeAndCache(431, 8232, 49);
		}

		public static string GetString432()
		{
			// Slots 431 and 432 take 49 and 73 positions back to back. 8232 plus 49 is 8281, and
			// 8281 plus 73 is 8354.
			return StringTable.Cache[432] ?? StringTable.DecodeAndCache(432, 8281, 73);
		}

		public static string GetString433()
		{
			return StringTable.Cache[433] ?? StringTable.DecodeAndCache(433, 8354, 35);
		}

		public static string GetString434()
		{
			return StringTable.Cache[434] ?? StringTable.DecodeAndCache(434, 8389, 9);
		}

		public static string GetString435()
		{
			return StringTable.Cache[435] ?? StringTable.DecodeAndCache(435, 8398, 5);
		}

		public static string GetString436()
		{
			return StringTable.Cache[436] ?? StringTable.DecodeAndCache(436, 8403, 10);
		}

		public static string GetString437()
		{
			return StringTable.Cache[437] ?? StringTable.DecodeAndCache(437, 8413, 18);
		}

		public static string GetString438()
		{
			return StringTable.Cache[438] ?? StringTable.DecodeAndCache(438, 8431, 18);
		}

		public static string GetString439()
		{
			return StringTable.Cache[439] ?? StringTable.DecodeAndCache(439, 8449, 7);
		}

		public static string GetString440()
		{
			return StringTable.Cache[440] ?? StringTable.DecodeAndCache(440, 8456, 7);
		}

		public static string GetString441()
		{
			// Slots 441 through 445 all have length 6 and still step their starts by 6: 8463,
			// 8469, 8475, 8481, 8487. Matching lengths do not let two slots share one offset.
			return StringTable.Cache[441] ?? StringTable.DecodeAndCache(441, 8463, 6);
		}

		public static string GetString442()
		{
			return StringTable.Cache[442] ?? StringTable.DecodeAndCache(442, 8469, 6);
		}

		public static string GetString443()
		{
			return StringTable.Cache[443] ?? StringTable.DecodeAndCache(443, 8475, 6);
		}

		public static string GetString444()
		{
			return StringTable.Cache[444] ?? StringTable.DecodeAndCache(444, 8481, 6);
		}

		public static string GetString445()
		{
			return StringTable.Cache[445] ?? StringTable.DecodeAndCache(445, 8487, 6);
		}

		public static string GetString446()
		{
			return StringTable.Cache[446] ?? StringTable.DecodeAndCache(446, 8493, 7);
		}

		public static string GetString447()
		{
			return StringTable.Cache[447] ?? StringTable.DecodeAndCache(447, 8500, 7);
		}

		public static string GetString448()
		{
			return StringTable.Cache[448] ?? StringTable.DecodeAndCache(448, 8507, 7);
		}

		public static string GetString449()
		{
			return StringTable.Cache[449] ?? StringTable.DecodeAndCache(449, 8514, 24);
		}

		public static string GetString450()
		{
			return StringTable.Cache[450] ?? StringTable.DecodeAndCache(450, 8538, 19);
		}

		public static string GetString451()
		{
			return StringTable.Cache[451] ?? StringTable.DecodeAndCache(451, 8557, 16);
		}

		public static string GetString452()
		{
			return StringTable.Cache[452] ?? StringTable.DecodeAndCache(452, 8573, 12);
		}

		public static string GetString453()
		{
			return StringTable.Cache[453] ?? StringTable.DecodeAndCache(453, 8585, 21);
		}

		public static string GetString454()
		{
			return StringTable.Cache[454] ?? StringTable.DecodeAndCache(454, 8606, 24);
		}

		public static string GetString455()
		{
			return StringTable.Cache[455] ?? StringTable.DecodeAndCache(455, 8630, 24);
		}

		public static string GetString456()
		{
			return StringTable.Cache[456] ?? StringTable.DecodeAndCache(456, 8654, 28);
		}

		public static string GetString457()
		{
			return StringTable.Cache[457] ?? StringTable.DecodeAndCache(457, 8682, 13);
		}

		public static string GetString458()
		{
			return StringTable.Cache[458] ?? StringTable.DecodeAndCache(458, 8695, 19);
		}

		public static string GetString459()
		{
			return StringTable.Cache[459] ?? StringTable.DecodeAndCache(459, 8714, 20);
		}

		public static string GetString460()
		{
			return StringTable.Cache[460] ?? StringTable.DecodeAndCache(460, 8734, 20);
		}

		public static string GetString461()
		{
			return StringTable.Cache[461] ?? StringTable.DecodeAndCache(461, 8754, 13);
		}

		public static string GetString462()
		{
			return StringTable.Cache[462] ?? StringTable.DecodeAndCache(462, 8767, 23);
		}

		public static string GetString463()
		{
			return StringTable.Cache[463] ?? StringTable.DecodeAndCache(463, 8790, 8);
		}

		public static string GetString464()
		{
			return StringTable.Cache[464] ?? StringTable.DecodeAndCache(464, 8798, 1);
		}

		public static string GetString465()
		{
			return StringTable.Cache[465] ?? StringTable.DecodeAndCache(465, 8799, 7);
		}

		public static string GetString466()
		{
			return StringTable.Cache[466] ?? StringTable.DecodeAndCache(466, 8806, 1);
		}

		public static string GetString467()
		{
			return StringTable.Cache[467] ?? StringTable.DecodeAndCache(467, 8807, 13);
		}

		public static string GetString468()
		{
			return StringTable.Cache[468] ?? StringTable.DecodeAndCache(468, 8820, 14);
		}

		public static string GetString469()
		{
			return StringTable.Cache[469] ?? StringTable.DecodeAndCache(469, 8834, 15);
		}

		public static string GetString470()
		{
			return StringTable.Cache[470] ?? StringTable.DecodeAndCache(470, 8849, 6);
		}

		public static string GetString471()
		{
			return StringTable.Cache[471] ?? StringTable.DecodeAndCache(471, 8855, 1);
		}

		public static string GetString472()
		{
			return StringTable.Cache[472] ?? StringTable.DecodeAndCache(472, 8856, 10);
		}

		public static string GetString473()
		{
			return StringTable.Cache[473] ?? StringTable.DecodeAndCache(473, 8866, 16);
		}

		public static string GetString474()
		{
			return StringTable.Cache[474] ?? StringTable.DecodeAndCache(474, 8882, 10);
		}

		public static string GetString475()
		{
			return StringTable.Cache[475] ?? StringTable.DecodeAndCache(475, 8892, 7);
		}

		public static string GetString476()
		{
			return StringTable.Cache[476] ?? StringTable.DecodeAndCache(476, 8899, 12);
		}

		public static string GetString477()
		{
			return StringTable.Cache[477] ?? StringTable.DecodeAndCache(477, 8911, 9);
		}

		public static string GetString478()
		{
			return StringTable.Cache[478] ?? StringTable.DecodeAndCache(478, 8920, 12);
		}

		public static string GetString479()
		{
			return StringTable.Cache[479] ?? StringTable.DecodeAndCache(479, 8932, 7);
		}

		public static string GetString480()
		{
			return StringTable.Cache[480] ?? StringTable.DecodeAndCache(480, 8939, 7);
		}

		public static string GetString481()
		{
			return StringTable.Cache[481] ?? StringTable.DecodeAndCache(481, 8946, 7);
		}

		public static string GetString482()
		{
			return StringTable.Cache[482] ?? StringTable.DecodeAndCache(482, 8953, 11);
		}

		public static string GetString483()
		{
			return StringTable.Cache[483] ?? StringTable.DecodeAndCache(483, 8964, 9);
		}

		public static string GetString484()
		{
			return StringTable.Cache[484] ?? StringTable.DecodeAndCache(484, 8973, 15);
		}

		public static string GetString485()
		{
			return StringTable.Cache[485] ?? StringTable.DecodeAndCache(485, 8988, 1);
		}

		public static string GetString486()
		{
			return StringTable.Cache[486] ?? StringTable.DecodeAndCache(486, 8989, 6);
		}

		public static string GetString487()
		{
			return StringTable.Cache[487] ?? StringTable.DecodeAndCache(487, 8995, 6);
		}

		public static string GetString488()
		{
			return StringTable.Cache[488] ?? StringTable.DecodeAndCache(488, 9001, 6);
		}

		public static string GetString489()
		{
			return StringTable.Cache[489] ?? StringTable.DecodeAndCache(489, 9007, 6);
		}

		public static string GetString490()
		{
			return StringTable.Cache[490] ?? StringTable.DecodeAndCache(490, 9013, 7);
		}

		public static string GetString491()
		{
			return StringTable.Cache[491] ?? StringTable.DecodeAndCache(491, 9020, 9);
		}

		public static string GetString492()
		{
			return StringTable.Cache[492] ?? StringTable.DecodeAndCache(492, 9029, 7);
		}

		public static string GetString493()
		{
			return StringTable.Cache[493] ?? StringTable.DecodeAndCache(493, 9036, 13);
		}

		public static string GetString494()
		{
			return StringTable.Cache[494] ?? StringTable.DecodeAndCache(494, 9049, 10);
		}

		public static string GetString495()
		{
			return StringTable.Cache[495] ?? StringTable.DecodeAndCache(495, 9059, 8);
		}

		public static string GetString496()
		{
			return StringTable.Cache[496] ?? StringTable.DecodeAndCache(496, 9067, 14);
		}

		public static string GetString497()
		{
			return StringTable.Cache[497] ?? StringTable.DecodeAndCache(497, 9081, 19);
		}

		public static string GetString498()
		{
			return StringTable.Cache[498] ?? StringTable.DecodeAndCache(498, 9100, 7);
		}

		public static string GetString499()
		{
			return StringTable.Cache[499] ?? StringTable.DecodeAndCache(499, 9107, 7);
		}

		public static string GetString500()
		{
			// Lengths of 7 repeat for slots 498 through 501, with starts at 9100, 9107, 9114 and
			// 9121. Reordering these getters would not change the offsets, because each offset
			// belongs to its slot number.
			return StringTable.Cache[500] ?? StringTable.DecodeAndCache(500, 9114, 7);
		}

		public static string GetString501()
		{
			return StringTable.Cache[501] ?? StringTable.DecodeAndCache(501, 9121, 7);
		}

		public static string GetString502()
		{
			return StringTable.Cache[502] ?? StringTable.DecodeAndCache(502, 9128, 10);
		}

		public static string GetString503()
		{
			return StringTable.Cache[503] ?? StringTable.DecodeAndCache(503, 9138, 12);
		}

		public static string GetString504()
		{
			return StringTable.Cache[504] ?? StringTable.DecodeAndCache(504, 9150, 16);
		}

		public static string GetString505()
		{
			return StringTable.Cache[505] ?? StringTable.DecodeAndCache(505, 9166, 10);
		}

		public static string GetString506()
		{
			return StringTable.Cache[506] ?? StringTable.DecodeAndCache(506, 9176, 10);
		}

		public static string GetString507()
		{
			return StringTable.Cache[507] ?? StringTable.DecodeAndCache(507, 9186, 7);
		}

		public static string GetString508()
		{
			return StringTable.Cache[508] ?? StringTable.DecodeAndCache(508, 9193, 21);
		}

		public static string GetString509()
		{
			return StringTable.Cache[509] ?? StringTable.DecodeAndCache(509, 9214, 22);
		}

		public static string GetString510()
		{
			return StringTable.Cache[510] ?? StringTable.DecodeAndCache(510, 9236, 15);
		}

		public static string GetString511()
		{
			return StringTable.Cache[511] ?? StringTable.DecodeAndCache(511, 9251, 7);
		}

		public static string GetString512()
		{
			return StringTable.Cache[512] ?? StringTable.DecodeAndCache(512, 9258, 7);
		}

		public static string GetString513()
		{
			return StringTable.Cache[513] ?? StringTable.DecodeAndCache(513, 9265, 9);
		}

		public static string GetString514()
		{
			return StringTable.Cache[514] ?? StringTable.DecodeAndCache(514, 9274, 20);
		}

		public static string GetString515()
		{
			return StringTable.Cache[515] ?? StringTable.DecodeAndCache(515, 9294, 10);
		}

		public static string GetString516()
		{
			return StringTable.Cache[516] ?? StringTable.DecodeAndCache(516, 9304, 13);
		}

		public static string GetString517()
		{
			return StringTable.Cache[517] ?? StringTable.DecodeAndCache(517, 9317, 19);
		}

		public static string GetString518()
		{
			return StringTable.Cache[518] ?? StringTable.DecodeAndCache(518, 9336, 9);
		}

		public static string GetString519()
		{
			return StringTable.Cache[519] ?? StringTable.DecodeAndCache(519, 9345, 106);
		}

		public static string GetString520()
		{
			// This is the largest length in the file, 126, starting right after slot 519's
			// 106-position range. 9345 plus 106 is 9451, and 9451 plus 126 is 9577, where slot 521
			// starts.
			return StringTable.Cache[520] ?? StringTable.DecodeAndCache(520, 9451, 126);
		}

		public static string GetString521()
		{
			return StringTable.Cache[521] ?? StringTable.DecodeAndCache(521, 9577, 29);
		}

		public static string GetString522()
		{
			return StringTable.Cache[522] ?? StringTable.DecodeAndCache(522, 9606, 10);
		}

		public static string GetString523()
		{
			return StringTable.Cache[523] ?? StringTable.DecodeAndCache(523, 9616, 11);
		}

		public static string GetString524()
		{
			return StringTable.Cache[524] ?? StringTable.DecodeAndCache(524, 9627, 13);
		}

		public static string GetString525()
		{
			return StringTable.Cache[525] ?? StringTable.DecodeAndCache(525, 9640, 19);
		}

		public static string GetString526()
		{
			return StringTable.Cache[526] ?? StringTable.DecodeAndCache(526, 9659, 11);
		}

		public static string GetString527()
		{
			return StringTable.Cache[527] ?? StringTable.DecodeAndCache(527, 9670, 13);
		}

		public static string GetString528()
		{
			return StringTable.Cache[528] ?? StringTable.DecodeAndCache(528, 9683, 14);
		}

		public static string GetString529()
		{
			return StringTable.Cache[529] ?? StringTable.DecodeAndCache(529, 9697, 11);
		}

		public static string GetString530()
		{
			return StringTable.Cache[530] ?? StringTable.DecodeAndCache(530, 9708, 15);
		}

		public static string GetString531()
		{
			return StringTable.Cache[531] ?? StringTable.DecodeAndCache(531, 9723, 13);
		}

		public static string GetString532()
		{
			return StringTable.Cache[532] ?? StringTable.DecodeAndCache(532, 9736, 20);
		}

		public static string GetString533()
		{
			return StringTable.Cache[533] ?? StringTable.DecodeAndCache(533, 9756, 20);
		}

		public static string GetString534()
		{
			return StringTable.Cache[534] ?? StringTable.DecodeAndCache(534, 9776, 15);
		}

		public static string GetString535()
		{
			return StringTable.Cache[535] ?? StringTable.DecodeAndCache(535, 9791, 19);
		}

		public static string GetString536()
		{
			return StringTable.Cache[536] ?? StringTable.DecodeAndCache(536, 9810, 20);
		}

		public static string GetString537()
		{
			return StringTable.Cache[537] ?? StringTable.DecodeAndCache(537, 9830, 20);
		}

		public static string GetString538()
		{
			return StringTable.Cache[538] ?? StringTable.DecodeAndCache(538, 9850, 20);
		}

		public static string GetString539()
		{
			return StringTable.Cache[539] ?? StringTable.DecodeAndCache(539, 9870, 13);
		}

		public static string GetString540()
		{
			return StringTable.Cache[540] ?? StringTable.DecodeAndCache(540, 9883, 16);
		}

		public static string GetString541()
		{
			return StringTable.Cache[541] ?? StringTable.DecodeAndCache(541, 9899, 28);
		}

		public static string GetString542()
		{
			return StringTable.Cache[542] ?? StringTable.DecodeAndCache(542, 9927, 13);
		}

		public static string GetString543()
		{
			return StringTable.Cache[543] ?? StringTable.DecodeAndCache(543, 9940, 17);
		}

		public static string GetString544()
		{
			return StringTable.Cache[544] ?? StringTable.DecodeAndCache(544, 9957, 20);
		}

		public static string GetString545()
		{
			return StringTable.Cache[545] ?? StringTable.DecodeAndCache(545, 9977, 26);
		}

		public static string GetString546()
		{
			// Offsets reach five digits here. Slot 545 ends at 9977 plus 26, which is 10003, and
			// the arithmetic carries on unchanged.
			return StringTable.Cache[546] ?? StringTable.DecodeAndCache(546, 10003, 23);
		}

		public static string GetString547()
		{
			return StringTable.Cache[547] ?? StringTable.DecodeAndCache(547, 10026, 16);
		}

		public static string GetString548()
		{
			return StringTable.Cache[548] ?? StringTable.DecodeAndCache(548, 10042, 15);
		}

		public static string GetString549()
		{
			return StringTable.Cache[549] ?? StringTable.DecodeAndCache(549, 10057, 9);
		}

		public static string GetString550()
		{
			return StringTable.Cache[550] ?? StringTable.DecodeAndCache(550, 10066, 11);
		}

		public static string GetString551()
		{
			return StringTable.Cache[551] ?? StringTable.DecodeAndCache(551, 10077, 16);
		}

		public static string GetString552()
		{
			return StringTable.Cache[552] ?? StringTable.DecodeAndCache(552, 10093, 9);
		}

		public static string GetString553()
		{
			return StringTable.Cache[553] ?? StringTable.DecodeAndCache(553, 10102, 20);
		}

		public static string GetString554()
		{
			return StringTable.Cache[554] ?? StringTable.DecodeAndCache(554, 10122, 18);
		}

		public static string GetString555()
		{
			return StringTable.Cache[555] ?? StringTable.DecodeAndCache(555, 10140, 12);
		}

		public static string GetString556()
		{
			return StringTable.Cache[556] ?? StringTable.DecodeAndCache(556, 10152, 14);
		}

		public static string GetString557()
		{
			return StringTable.Cache[557] ?? StringTable.DecodeAndCache(557, 10166, 11);
		}

		public static string GetString558()
		{
			return StringTable.Cache[558] ?? StringTable.DecodeAndCache(558, 10177, 20);
		}

		public static string GetString559()
		{
			return StringTable.Cache[559] ?? StringTable.DecodeAndCache(559, 10197, 20);
		}

		public static string GetString560()
		{
			return StringTable.Cache[560] ?? StringTable.DecodeAndCache(560, 10217, 7);
		}

		public static string GetString561()
		{
			return StringTable.Cache[561] ?? StringTable.DecodeAndCache(561, 10224, 21);
		}

		public static string GetString562()
		{
			return StringTable.Cache[562] ?? StringTable.DecodeAndCache(562, 10245, 10);
		}

		public static string GetString563()
		{
			return StringTable.Cache[563] ?? StringTable.DecodeAndCache(563, 10255, 27);
		}

		public static string GetString564()
		{
			// Slots 564 and 565 are adjacent long ranges of 100 and 120. 10282 plus 100 is 10382,
			// and 10382 plus 120 is 10502, the start of slot 566.
			return StringTable.Cache[564] ?? StringTable.DecodeAndCache(564, 10282, 100);
		}

		public static string GetString565()
		{
			return StringTable.Cache[565] ?? StringTable.DecodeAndCache(565, 10382, 120);
		}

		public static string GetString566()
		{
			return StringTable.Cache[566] ?? StringTable.DecodeAndCache(566, 10502, 9);
		}

		public static string GetString567()
		{
			return StringTable.Cache[567] ?? StringTable.DecodeAndCache(567, 10511, 6);
		}

		public static string GetString568()
		{
			return StringTable.Cache[568] ?? StringTable.DecodeAndCache(568, 10517, 15);
		}

		public static string GetString569()
		{
			return StringTable.Cache[569] ?? StringTable.DecodeAndCache(569, 10532, 10);
		}

		public static string GetString570()
		{
			return StringTable.Cache[570] ?? StringTable.DecodeAndCache(570, 10542, 21);
		}

		public static string GetString571()
		{
			return StringTable.Cache[571] ?? StringTable.DecodeAndCache(571, 10563, 16);
		}

		public static string GetString572()
		{
			return StringTable.Cache[572] ?? StringTable.DecodeAndCache(572, 10579, 18);
		}

		public static string GetString573()
		{
			return StringTable.Cache[573] ?? StringTable.DecodeAndCache(573, 10597, 7);
		}

		public static string GetString574()
		{
			return StringTable.Cache[574] ?? StringTable.DecodeAndCache(574, 10604, 22);
		}

		public static string GetString575()
		{
			// This 88-position range runs from 10626 to 10713, so slot 576 starts at 10714.
			return StringTable.Cache[575] ?? StringTable.DecodeAndCache(575, 10626, 88);
		}

		public static string GetString576()
		{
			return StringTable.Cache[576] ?? StringTable.DecodeAndCache(576, 10714, 13);
		}

		public static string GetString577()
		{
			return StringTable.Cache[577] ?? StringTable.DecodeAndCache(577, 10727, 13);
		}

		public static string GetString578()
		{
			return StringTable.Cache[578] ?? StringTable.DecodeAndCache(578, 10740, 13);
		}

		public static string GetString579()
		{
			return StringTable.Cache[579] ?? StringTable.DecodeAndCache(579, 10753, 6);
		}

		public static string GetString580()
		{
			return StringTable.Cache[580] ?? StringTable.DecodeAndCache(580, 10759, 14);
		}

		public static string GetString581()
		{
			return StringTable.Cache[581] ?? StringTable.DecodeAndCache(581, 10773, 12);
		}

		public static string GetString582()
		{
			return StringTable.Cache[582] ?? StringTable.DecodeAndCache(582, 10785, 2);
		}

		public static string GetString583()
		{
			return StringTable.Cache[583] ?? StringTable.DecodeAndCache(583, 10787, 13);
		}

		public static string GetString584()
		{
			return StringTable.Cache[584] ?? StringTable.DecodeAndCache(584, 10800, 9);
		}

		public static string GetString585()
		{
			return StringTable.Cache[585] ?? StringTable.DecodeAndCache(585, 10809, 8);
		}

		public static string GetString586()
		{
			return StringTable.Cache[586] ?? StringTable.DecodeAndCache(586, 10817, 21);
		}

		public static string GetString587()
		{
			return StringTable.Cache[587] ?? StringTable.DecodeAndCache(587, 10838, 10);
		}

		public static string GetString588()
		{
			return StringTable.Cache[588] ?? StringTable.DecodeAndCache(588, 10848, 12);
		}

		public static string GetString589()
		{
			return StringTable.Cache[589] ?? StringTable.DecodeAndCache(589, 10860, 26);
		}

		public static string GetString590()
		{
			return StringTable.Cache[590] ?? StringTable.DecodeAndCache(590, 10886, 11);
		}

		public static string GetString591()
		{
			return StringTable.Cache[591] ?? StringTable.DecodeAndCache(591, 10897, 9);
		}

		public static string GetString592()
		{
			return StringTable.Cache[592] ?? StringTable.DecodeAndCache(592, 10906, 12);
		}

		public static string GetString593()
		{
			return StringTable.Cache[593] ?? StringTable.DecodeAndCache(593, 10918, 11);
		}

		public static string GetString594()
		{
			return StringTable.Cache[594] ?? StringTable.DecodeAndCache(594, 10929, 13);
		}

		public static string GetString595()
		{
			return StringTable.Cache[595] ?? StringTable.DecodeAndCache(595, 10942, 30);
		}

		public static string GetString596()
		{
			// This 79-position range runs from 10972 to 11050, and slot 597 starts at 11051.
			return StringTable.Cache[596] ?? StringTable.DecodeAndCache(596, 10972, 79);
		}

		public static string GetString597()
		{
			return StringTable.Cache[597] ?? StringTable.DecodeAndCache(597, 11051, 15);
		}

		public static string GetString598()
		{
			return StringTable.Cache[598] ?? StringTable.DecodeAndCache(598, 11066, 16);
		}

		public static string GetString599()
		{
			return StringTable.Cache[599] ?? StringTable.DecodeAndCache(599, 11082, 18);
		}

		public static string GetString600()
		{
			return StringTable.Cache[600] ?? StringTable.DecodeAndCache(600, 11100, 17);
		}

		public static string GetString601()
		{
			return StringTable.Cache[601] ?? StringTable.DecodeAndCache(601, 11117, 16);
		}

		public static string GetString602()
		{
			return StringTable.Cache[602] ?? StringTable.DecodeAndCache(602, 11133, 15);
		}

		public static string GetString603()
		{
			return StringTable.Cache[603] ?? StringTable.DecodeAndCache(603, 11148, 20);
		}

		public static string GetString604()
		{
			return StringTable.Cache[604] ?? StringTable.DecodeAndCache(604, 11168, 19);
		}

		public static string GetString605()
		{
			return StringTable.Cache[605] ?? StringTable.DecodeAndCache(605, 11187, 26);
		}

		public static string GetString606()
		{
			return StringTable.Cache[606] ?? StringTable.DecodeAndCache(606, 11213, 26);
		}

		public static string GetString607()
		{
			return StringTable.Cache[607] ?? StringTable.DecodeAndCache(607, 11239, 16);
		}

		public static string GetString608()
		{
			return StringTable.Cache[608] ?? StringTable.DecodeAndCache(608, 11255, 16);
		}

		public static string GetString609()
		{
			return StringTable.Cache[609] ?? StringTable.DecodeAndCache(609, 11271, 10);
		}

		public static string GetString610()
		{
			return StringTable.Cache[610] ?? StringTable.DecodeAndCache(610, 11281, 10);
		}

		public static string GetString611()
		{
			return StringTable.Cache[611] ?? StringTable.DecodeAndCache(611, 11291, 17);
		}

		public static string GetString612()
		{
			return StringTable.Cache[612] ?? StringTable.DecodeAndCache(612, 11308, 7);
		}

		public static string GetString613()
		{
			return StringTable.Cache[613] ?? StringTable.DecodeAndCache(613, 11315, 13);
		}

		public static string GetString614()
		{
			return StringTable.Cache[614] ?? StringTable.DecodeAndCache(614, 11328, 19);
		}

		public static string GetString615()
		{
			return StringTable.Cache[615] ?? StringTable.DecodeAndCache(615, 11347, 13);
		}

		public static string GetString616()
		{
			return StringTable.Cache[616] ?? StringTable.DecodeAndCache(616, 11360, 15);
		}

		public static string GetString617()
		{
			return StringTable.Cache[617] ?? StringTable.DecodeAndCache(617, 11375, 10);
		}

		public static string GetString618()
		{
			return StringTable.Cache[618] ?? StringTable.DecodeAndCache(618, 11385, 13);
		}

		public static string GetString619()
		{
			return StringTable.Cache[619] ?? StringTable.DecodeAndCache(619, 11398, 12);
		}

		public static string GetString620()
		{
			return StringTable.Cache[620] ?? StringTable.DecodeAndCache(620, 11410, 7);
		}

		public static string GetString621()
		{
			return StringTable.Cache[621] ?? StringTable.DecodeAndCache(621, 11417, 12);
		}

		public static string GetString622()
		{
			return StringTable.Cache[622] ?? StringTable.DecodeAndCache(622, 11429, 11);
		}

		public static string GetString623()
		{
			return StringTable.Cache[623] ?? StringTable.DecodeAndCache(623, 11440, 16);
		}

		public static string GetString624()
		{
			return StringTable.Cache[624] ?? StringTable.DecodeAndCache(624, 11456, 10);
		}

		public static string GetString625()
		{
			return StringTable.Cache[625] ?? StringTable.DecodeAndCache(625, 11466, 14);
		}

		public static string GetString626()
		{
			return StringTable.Cache[626] ?? StringTable.DecodeAndCache(626, 11480, 15);
		}

		public static string GetString627()
		{
			return StringTable.Cache[627] ?? StringTable.DecodeAndCache(627, 11495, 17);
		}

		public static string GetString628()
		{
			return StringTable.Cache[628] ?? StringTable.DecodeAndCache(628, 11512, 1);
		}

		public static string GetString629()
		{
			return StringTable.Cache[629] ?? StringTable.DecodeAndCache(629, 11513, 10);
		}

		public static string GetString630()
		{
			return StringTable.Cache[630] ?? StringTable.DecodeAndCache(630, 11523, 11);
		}

		public static string GetString631()
		{
			return StringTable.Cache[631] ?? StringTable.DecodeAndCache(631, 11534, 11);
		}

		public static string GetString632()
		{
			return StringTable.Cache[632] ?? StringTable.DecodeAndCache(632, 11545, 15);
		}

		public static string GetString633()
		{
			return StringTable.Cache[633] ?? StringTable.DecodeAndCache(633, 11560, 18);
		}

		public static string GetString634()
		{
			return StringTable.Cache[634] ?? StringTable.DecodeAndCache(634, 11578, 14);
		}

		public static string GetString635()
		{
			return StringTable.Cache[635] ?? StringTable.DecodeAndCache(635, 11592, 19);
		}

		public static string GetString636()
		{
			return StringTable.Cache[636] ?? StringTable.DecodeAndCache(636, 11611, 7);
		}

		public static string GetString637()
		{
			// Slots 637 and 638 are long neighbours of 63 and 60. 11618 plus 63 is 11681, and
			// 11681 plus 60 is 11741, a one-position slot before slot 640 at 11742.
			return StringTable.Cache[637] ?? StringTable.DecodeAndCache(637, 11618, 63);
		}

		public static string GetString638()
		{
			return StringTable.Cache[638] ?? StringTable.DecodeAndCache(638, 11681, 60);
		}

		public static string GetString639()
		{
			return StringTable.Cache[639] ?? StringTable.DecodeAndCache(639, 11741, 1);
		}

		public static string GetString640()
		{
			return StringTable.Cache[640] ?? StringTable.DecodeAndCache(640, 11742, 19);
		}

		public static string GetString641()
		{
			return StringTable.Cache[641] ?? StringTable.DecodeAndCache(641, 11761, 14);
		}

		public static string GetString642()
		{
			return StringTable.Cache[642] ?? StringTable.DecodeAndCache(642, 11775, 5);
		}

		public static string GetString643()
		{
			return StringTable.Cache[643] ?? StringTable.DecodeAndCache(643, 11780, 16);
		}

		public static string GetString644()
		{
			return StringTable.Cache[644] ?? StringTable.DecodeAndCache(644, 11796, 11);
		}

		public static string GetString645()
		{
			return StringTable.Cache[645] ?? StringTable.DecodeAndCache(645, 11807, 7);
		}

		public static string GetString646()
		{
			return StringTable.Cache[646] ?? StringTable.DecodeAndCache(646, 11814, 10);
		}

		public static string GetString647()
		{
			return StringTable.Cache[647] ?? StringTable.DecodeAndCache(647, 11824, 7);
		}

		public static string GetString648()
		{
			return StringTable.Cache[648] ?? StringTable.DecodeAndCache(648, 11831, 7);
		}

		public static string GetString649()
		{
			return StringTable.Cache[649] ?? StringTable.DecodeAndCache(649, 11838, 9);
		}

		public static string GetString650()
		{
			return StringTable.Cache[650] ?? StringTable.DecodeAndCache(650, 11847, 8);
		}

		public static string GetString651()
		{
			return StringTable.Cache[651] ?? StringTable.DecodeAndCache(651, 11855, 19);
		}

		public static string GetString652()
		{
			return StringTable.Cache[652] ?? StringTable.DecodeAndCache(652, 11874, 7);
		}

		public static string GetString653()
		{
			return StringTable.Cache[653] ?? StringTable.DecodeAndCache(653, 11881, 14);
		}

		public static string GetString654()
		{
			return StringTable.Cache[654] ?? StringTable.DecodeAndCache(654, 11895, 12);
		}

		public static string GetString655()
		{
			return StringTable.Cache[655] ?? StringTable.DecodeAndCache(655, 11907, 12);
		}

		public static string GetString656()
		{
			return StringTable.Cache[656] ?? StringTable.DecodeAndCache(656, 11919, 8);
		}

		public static string GetString657()
		{
			return StringTable.Cache[657] ?? StringTable.DecodeAndCache(657, 11927, 15);
		}

		public static string GetString658()
		{
			return StringTable.Cache[658] ?? StringTable.DecodeAndCache(658, 11942, 6);
		}

		public static string GetString659()
		{
			return StringTable.Cache[659] ?? StringTable.DecodeAndCache(659, 11948, 9);
		}

		public static string GetString660()
		{
			return StringTable.Cache[660] ?? StringTable.DecodeAndCache(660, 11957, 11);
		}

		public static string GetString661()
		{
			return StringTable.Cache[661] ?? StringTable.DecodeAndCache(661, 11968, 12);
		}

		public static string GetString662()
		{
			return StringTable.Cache[662] ?? StringTable.DecodeAndCache(662, 11980, 18);
		}

		public static string GetString663()
		{
			return StringTable.Cache[663] ?? StringTable.DecodeAndCache(663, 11998, 10);
		}

		public static string GetString664()
		{
			return StringTable.Cache[664] ?? StringTable.DecodeAndCache(664, 12008, 10);
		}

		public static string GetString665()
		{
			return StringTable.Cache[665] ?? StringTable.DecodeAndCache(665, 12018, 28);
		}

		public static string GetString666()
		{
			return StringTable.Cache[666] ?? StringTable.DecodeAndCache(666, 12046, 18);
		}

		public static string GetString667()
		{
			return StringTable.Cache[667] ?? StringTable.DecodeAndCache(667, 12064, 18);
		}

		public static string GetString668()
		{
			return StringTable.Cache[668] ?? StringTable.DecodeAndCache(668, 12082, 19);
		}

		public static string GetString669()
		{
			return StringTable.Cache[669] ?? StringTable.DecodeAndCache(669, 12101, 22);
		}

		public static string GetString670()
		{
			return StringTable.Cache[670] ?? StringTable.DecodeAndCache(670, 12123, 15);
		}

		public static string GetString671()
		{
			return StringTable.Cache[671] ?? StringTable.DecodeAndCache(671, 12138, 25);
		}

		public static string GetString672()
		{
			return StringTable.Cache[672] ?? StringTable.DecodeAndCache(672, 12163, 22);
		}

		public static string GetString673()
		{
			return StringTable.Cache[673] ?? StringTable.DecodeAndCache(673, 12185, 14);
		}

		public static string GetString674()
		{
			return StringTable.Cache[674] ?? StringTable.DecodeAndCache(674, 12199, 22);
		}

		public static string GetString675()
		{
			return StringTable.Cache[675] ?? StringTable.DecodeAndCache(675, 12221, 14);
		}

		public static string GetString676()
		{
			return StringTable.Cache[676] ?? StringTable.DecodeAndCache(676, 12235, 26);
		}

		public static string GetString677()
		{
			return StringTable.Cache[677] ?? StringTable.DecodeAndCache(677, 12261, 23);
		}

		public static string GetString678()
		{
			return StringTable.Cache[678] ?? StringTable.DecodeAndCache(678, 12284, 19);
		}

		public static string GetString679()
		{
			return StringTable.Cache[679] ?? StringTable.DecodeAndCache(679, 12303, 22);
		}

		public static string GetString680()
		{
			return StringTable.Cache[680] ?? StringTable.DecodeAndCache(680, 12325, 31);
		}

		public static string GetString681()
		{
			return StringTable.Cache[681] ?? StringTable.DecodeAndCache(681, 12356, 15);
		}

		public static string GetString682()
		{
			return StringTable.Cache[682] ?? StringTable.DecodeAndCache(682, 12371, 21);
		}

		public static string GetString683()
		{
			return StringTable.Cache[683] ?? StringTable.DecodeAndCache(683, 12392, 25);
		}

		public static string GetString684()
		{
			return StringTable.Cache[684] ?? StringTable.DecodeAndCache(684, 12417, 22);
		}

		public static string GetString685()
		{
			return StringTable.Cache[685] ?? StringTable.DecodeAndCache(685, 12439, 14);
		}

		public static string GetString686()
		{
			return StringTable.Cache[686] ?? StringTable.DecodeAndCache(686, 12453, 20);
		}

		public static string GetString687()
		{
			return StringTable.Cache[687] ?? StringTable.DecodeAndCache(687, 12473, 22);
		}

		public static string GetString688()
		{
			return StringTable.Cache[688] ?? StringTable.DecodeAndCache(688, 12495, 27);
		}

		public static string GetString689()
		{
			return StringTable.Cache[689] ?? StringTable.DecodeAndCache(689, 12522, 28);
		}

		public static string GetString690()
		{
			return StringTable.Cache[690] ?? StringTable.DecodeAndCache(690, 12550, 14);
		}

		public static string GetString691()
		{
			return StringTable.Cache[691] ?? StringTable.DecodeAndCache(691, 12564, 20);
		}

		public static string GetString692()
		{
			return StringTable.Cache[692] ?? StringTable.DecodeAndCache(692, 12584, 26);
		}

		public static string GetString693()
		{
			return StringTable.Cache[693] ?? StringTable.DecodeAndCache(693, 12610, 19);
		}

		public static string GetString694()
		{
			return StringTable.Cache[694] ?? StringTable.DecodeAndCache(694, 12629, 28);
		}

		public static string GetString695()
		{
			return StringTable.Cache[695] ?? StringTable.DecodeAndCache(695, 12657, 21);
		}

		public static string GetString696()
		{
			return StringTable.Cache[696] ?? StringTable.DecodeAndCache(696, 12678, 12);
		}

		public static string GetString697()
		{
			return StringTable.Cache[697] ?? StringTable.DecodeAndCache(697, 12690, 18);
		}

		public static string GetString698()
		{
			return StringTable.Cache[698] ?? StringTable.DecodeAndCache(698, 12708, 22);
		}

		public static string GetString699()
		{
			return StringTable.Cache[699] ?? StringTable.DecodeAndCache(699, 12730, 19);
		}

		public static string GetString700()
		{
			return StringTable.Cache[700] ?? StringTable.DecodeAndCache(700, 12749, 11);
		}

		public static string GetString701()
		{
			return StringTable.Cache[701] ?? StringTable.DecodeAndCache(701, 12760, 17);
		}

		public static string GetString702()
		{
			return StringTable.Cache[702] ?? StringTable.DecodeAndCache(702, 12777, 19);
		}

		public static string GetString703()
		{
			return StringTable.Cache[703] ?? StringTable.DecodeAndCache(703, 12796, 24);
		}

		public static string GetString704()
		{
			return StringTable.Cache[704] ?? StringTable.DecodeAndCache(704, 12820, 11);
		}

		public static string GetString705()
		{
			return StringTable.Cache[705] ?? StringTable.DecodeAndCache(705, 12831, 17);
		}

		public static string GetString706()
		{
			return StringTable.Cache[706] ?? StringTable.DecodeAndCache(706, 12848, 18);
		}

		public static string GetString707()
		{
			return StringTable.Cache[707] ?? StringTable.DecodeAndCache(707, 12866, 22);
		}

		public static string GetString708()
		{
			// This is the last slot in the file. Its range is 12888 plus 21, ending just before
			// 12909, so whatever DecodeAndCache reads from is asked for positions up to 12908.
			// Cache is indexed up to 708 here. A new string added after this one would start at
			// 12909 and take slot 709.
			return StringTable.Cache[708] ?? StringTable.DecodeAndCache(708, 12888, 21);
		}
	}
}
