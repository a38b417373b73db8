/*
 * Defines one robot model as a subclass of RobotCalc.RobotCalc whose only behaviour is its
 * constructor. The constructor writes a text label into the inherited _rbInfo and a fixed set of
 * numeric parameters into the inherited RbtDa members. Nothing is computed here; every value is a
 * literal assigned once for each new instance.
 */
namespace SELVATEC
{
     public class SELVATEC6700_LeanID_140_285_Robot:RobotCalc.RobotCalc
        {
            public SELVATEC6700_LeanID_140_285_Robot()
            {
               // The label carries the same 2.85 that wrist_reach is set to below, so changing one
               // without the other leaves them out of step.
               _rbInfo="SELVATEC 6700 -140/2.85 LeanID";
               RbtDa.L_tilthus=0.35;
               RbtDa.T5a_stat=1066.74595591949;
               RbtDa.T6b_stat=358.882858912347;
               RbtDa.T6c_stat=408.690382002779;
               RbtDa.Acc5a=8;
               RbtDa.Acc6b=8;
               RbtDa.Acc6c=11;
               RbtDa.phi5=45;
               RbtDa.J0_xy=15;
               RbtDa.J0_z=15;
               RbtDa.T5a_acc=1596.41218106825;
               RbtDa.T6b_acc=455.499370650049;
               RbtDa.T6c_acc=599.725540517298;
               RbtDa.phi3=13;
               RbtDa.L3=1.40180052608221;
               RbtDa.T3_arm=1564.40523086787;
               // All three *_arm_limit fields (T3, T2a, T2b) are set to zero for this model.
               RbtDa.T3_arm_limit=0;
               RbtDa.T3_max=4528.53504349301;
               RbtDa.L_uarm=1.125;
               RbtDa.phi2a=20;
               RbtDa.T2a_damp=-2040.81042671259;
               RbtDa.T2a_arm=3047.91301000926;
               RbtDa.T2a_arm_limit=0;
               RbtDa.T2a_max=4607.85977253296;
               RbtDa.phi2b=-65;
               RbtDa.T2b_damp=6329.45387658198;
               RbtDa.T2b_arm=-2492.69251523487;
               RbtDa.T2b_arm_limit=0;
               RbtDa.T2b_max=5398.32093794266;
               // T2_max repeats T2b_max, the larger of T2a_max (about 4607.9) and T2b_max (about
               // 5398.3), so it must follow whichever of those two is higher.
               RbtDa.T2_max=5398.32093794266;
               RbtDa.J5_max=195;
               RbtDa.J6_max=145;
               RbtDa.THW_max=155;
               RbtDa.THW_min=40;
               // All three wrist_THW_max entries are zero here.
               RbtDa.wrist_THW_max_0=0;
               RbtDa.wrist_THW_max_5=0;
               RbtDa.wrist_THW_max_20=0;
               // This value equals pi/180, one degree expressed in radians.
               RbtDa.wrist_phi_min=0.0174532925199433;
               RbtDa.wrist_Mmax_tilt=185;
               // wrist_T6_tilt and wrist_T5_tilt copy T6b_stat and T5a_stat exactly, and the two
               // wrist_Tacc values below copy T5a_acc and T6b_acc; editing only one copy makes
               // them diverge.
               RbtDa.wrist_T6_tilt=358.882858912347;
               RbtDa.wrist_T5_tilt=1066.74595591949;
               RbtDa.wrist_T3_tilt=2964.12981262513;
               RbtDa.wrist_T2a_tilt=3600.75718923629;
               RbtDa.wrist_T2b_tilt=1561.55957659555;
               RbtDa.wrist_Mcent_max=960.071360327542;
               RbtDa.wrist_Tacc5_tilt=1596.41218106825;
               RbtDa.wrist_Tacc6_tilt=455.499370650049;
               RbtDa.wrist_reach=2.85;
               RbtDa.wrist_hast_ax1=110;
               RbtDa.wrist_hast_procent=0.900000;
               RbtDa.wrist_Jlimit_5=215;
               RbtDa.wrist_Jlimit_6=195;
               RbtDa.wrist_acc5_tilt=2.42;
               RbtDa.wrist_acc6_tilt=2;
               // These two angles repeat phi2a and phi2b.
               RbtDa.wrist_phi2a=20;
               RbtDa.wrist_phi2b=-65;
               RbtDa.wrist_L3_2b=1.40463226564229;
               // T4_stat is T5a_stat plus exactly 20.601.
               RbtDa.T4_stat=1087.34695591949;
               RbtDa.Lof_oarm=0.2;
            }
        }
 }
