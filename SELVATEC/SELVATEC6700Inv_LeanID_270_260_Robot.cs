/*
 * Describes one robot model by subclassing RobotCalc.RobotCalc; its constructor stores a label in
 * _rbInfo and assigns fixed literal values to fields of RbtDa, with no computation and no input.
 */
using RobotInterface;

namespace SELVATEC
{
    public class SELVATEC6700Inv_LeanID_270_260_Robot : RobotCalc.RobotCalc
    {
        public SELVATEC6700Inv_LeanID_270_260_Robot()
        {
            this._rbInfo = "SELVATEC 6700Inv-270/2.60 LeanID";

            // Several values below appear twice: the T5a_stat, T6b_stat, T5a_acc and T6b_acc
            // numbers reappear as wrist_T5_tilt, wrist_T6_tilt, wrist_Tacc5_tilt and
            // wrist_Tacc6_tilt, so a change to one should be checked against its twin.
            RbtDa.L_tilthus = 0.38;
            RbtDa.T5a_stat = 1812.5210;
            RbtDa.T6b_stat =  733.9850;
            RbtDa.T6c_stat =  843.6600;
            RbtDa.Acc5a = 6;
            RbtDa.Acc6b = 6;
            RbtDa.Acc6c = 8;
            RbtDa.phi5 = 45;
            RbtDa.J0_xy = 25;
            RbtDa.J0_z = 25;
            RbtDa.T5a_acc = 2250.9380;
            RbtDa.T6b_acc = 803.3580;
            RbtDa.T6c_acc = 1033.2300;
            RbtDa.phi3 = 13;
            RbtDa.L3 = 1.2264130;
            RbtDa.T3_arm = 1655.3980;
            RbtDa.T3_arm_limit = 0;
            RbtDa.T3_max = 6824.0140;
            RbtDa.L_uarm = 1.145;
            RbtDa.phi2a = 65;
            RbtDa.T2a_damp   = -7495.7000;
            RbtDa.T2a_arm = 6886.2999;
            RbtDa.T2a_arm_limit = 0;
            RbtDa.T2a_max = 7593.4060;
            RbtDa.phi2b = -34;
            RbtDa.T2b_damp = 6082;
            RbtDa.T2b_arm = -1505.9053;
            RbtDa.T2b_arm_limit = -91.5;
            RbtDa.T2b_max = 7872.6120;
            // T2_max equals T2b_max, the larger of T2a_max (7593.406) and T2b_max (7872.612).
            RbtDa.T2_max = 7872.6120;
            RbtDa.J5_max = 325;
            RbtDa.J6_max = 225;
            RbtDa.THW_max = 295;
            RbtDa.THW_min = 40;
            RbtDa.wrist_THW_max_0 = 0;
            RbtDa.wrist_THW_max_5 = 0;
            RbtDa.wrist_THW_max_20 = 0;
            RbtDa.wrist_phi_min = 0.0174530;
            RbtDa.wrist_Mmax_tilt = 350;
            RbtDa.wrist_T6_tilt =  733.9850;
            RbtDa.wrist_T5_tilt = 1812.5210;
            RbtDa.wrist_T3_tilt = 5168.6160;
            RbtDa.wrist_T2a_tilt = 8202.8060;
            RbtDa.wrist_T2b_tilt = 3296.5170;
            RbtDa.wrist_Mcent_max =  1631.2690;
            RbtDa.wrist_Tacc5_tilt =  2250.9380;
            RbtDa.wrist_Tacc6_tilt =  803.3580;
            RbtDa.wrist_reach = 2.62;
            RbtDa.wrist_hast_ax1 = 100;
            // The integer division 100/100 evaluates to 1 before the assignment.
            RbtDa.wrist_hast_procent = 100/100;
            RbtDa.wrist_Jlimit_5 = 360;
            RbtDa.wrist_Jlimit_6 = 320;
            RbtDa.wrist_acc5_tilt = 1.22;
            RbtDa.wrist_acc6_tilt = 2;
            // phi2a, phi2b and L3 are repeated here as wrist_phi2a, wrist_phi2b and wrist_L3_2b
            // with identical values.
            RbtDa.wrist_phi2a = 65;
            RbtDa.wrist_phi2b = -34;
            RbtDa.wrist_L3_2b = 1.2264130;

            RbtDa.T4_stat = 1832.141;
            RbtDa.Lof_oarm = 0.2;
        }
    }
}
