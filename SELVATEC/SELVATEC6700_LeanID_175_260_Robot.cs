/*
 * Loads the fixed parameter set for one robot model. The constructor runs the RobotCalc base
 * constructor first, then stores a text label in _rbInfo and overwrites fields of RbtDa with this
 * model's numbers. No calculation happens here; the class only supplies data.
 */
using RobotInterface;
using SELVATEC;
using RobotCalc;

namespace SELVATEC
{
   /// <summary>
   /// Fixed data for the SELVATEC 6700 -175/2.60 LeanID model, handed to the shared RobotCalc
   /// engine.
   /// </summary>
   public class SELVATEC6700_LeanID_175_260_Robot : RobotCalc.RobotCalc
   {
      /// <summary>
      /// Field assignments come after base() runs, so any value the base constructor put in these
      /// fields is replaced by the figures below.
      /// </summary>
      public SELVATEC6700_LeanID_175_260_Robot()
         : base()
      {
         _rbInfo = "SELVATEC 6700 -175/2.60 LeanID";
         RbtDa.L_tilthus	=	0.35;
         RbtDa.T5a_stat	=	1126.11933;
         RbtDa.T6b_stat	=	370.40598;
         RbtDa.T6c_stat	=	425.754;
         RbtDa.Acc5a	=	8;
         RbtDa.Acc6b	=	8;
         RbtDa.Acc6c	=	11;
         RbtDa.phi5	=	45;
         RbtDa.J0_xy	=	15;
         RbtDa.J0_z	=	15;
         RbtDa.T5a_acc	=	1596.41218106825;
         RbtDa.T6b_acc	=	455.499370650049;
         RbtDa.T6c_acc	=	599.725540517298;
         RbtDa.phi3	=	15;
         RbtDa.L3	=	1.15533406555576;
         RbtDa.T3_arm	=	1203.52478777748;
         RbtDa.T3_arm_limit	=	0;
         RbtDa.T3_max	=	4497.93279594354;
         RbtDa.L_uarm	=	1.125;
         RbtDa.phi2a	=	23;
         RbtDa.T2a_damp	=	-2352.54747152229;
         RbtDa.T2a_arm	=	2833.97377217045;
         RbtDa.T2a_arm_limit	=	0;
         RbtDa.T2a_max	=	4707.96084786749;
         RbtDa.phi2b	=	-65;
         RbtDa.T2b_damp	=	6329.45387658198;
         RbtDa.T2b_arm	=	-2703.18654707043;
         RbtDa.T2b_arm_limit	=	0;
         RbtDa.T2b_max	=	5009.16219521218;
         // T2_max matches T2b_max, the larger of the two limits: T2b_max is 5009.16 and T2a_max is
         // 4707.96.
         RbtDa.T2_max	=	5009.16219521218;
         RbtDa.J5_max	=	195;
         RbtDa.J6_max	=	145;
         RbtDa.THW_max	=	200;
         RbtDa.THW_min	=	40;
         RbtDa.wrist_THW_max_0	=	0;
         RbtDa.wrist_THW_max_5	=	0;
         RbtDa.wrist_THW_max_20	=	0;
         RbtDa.wrist_phi_min	=	0.0174532925199433;
         RbtDa.wrist_Mmax_tilt	=	250;
         // The tilt values for joints 6 and 5 repeat T6b_stat and T5a_stat, so changing one
         // without the other leaves them disagreeing.
         RbtDa.wrist_T6_tilt	=	370.40598;
         RbtDa.wrist_T5_tilt	=	1126.11933;
         RbtDa.wrist_T3_tilt	=	3294.40800816606;
         RbtDa.wrist_T2a_tilt	=	4226.53454721934;
         RbtDa.wrist_T2b_tilt	=	1382.89486570063;
         RbtDa.wrist_Mcent_max	=	1013.507397;
         // These repeat T5a_acc and T6b_acc exactly.
         RbtDa.wrist_Tacc5_tilt	=	1596.41218106825;
         RbtDa.wrist_Tacc6_tilt	=	455.499370650049;
         RbtDa.wrist_reach	=	2.6;
         RbtDa.wrist_hast_ax1	=	110;
         RbtDa.wrist_hast_procent	=	0.9;
         RbtDa.wrist_Jlimit_5	=	215;
         RbtDa.wrist_Jlimit_6	=	195;
         RbtDa.wrist_acc5_tilt	=	2.42;
         RbtDa.wrist_acc6_tilt	=	2;
         // These angles repeat phi2a and phi2b.
         RbtDa.wrist_phi2a	=	23;
         RbtDa.wrist_phi2b	=	-65;
         // This is not a copy of L3: it is 1.15558 against L3's 1.15533.
         RbtDa.wrist_L3_2b = 1.15558359111935;
         RbtDa.T4_stat	=	1145.73933;
         RbtDa.Lof_oarm	=	0.2;
      }
   }
}
