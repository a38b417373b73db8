/*
 * Describes one robot model as a subclass of RobotCalc.RobotCalc whose constructor only fills the
 * inherited _rbInfo label and RbtDa record with literal values, with no calculation of its own.
 * Several wrist_ fields repeat the values of matching non-wrist fields.
 */
using RobotCalc;

namespace SELVATEC
{
    public class SELVATEC6640DP6_165_280_Robot : RobotCalc.RobotCalc
    {
        public SELVATEC6640DP6_165_280_Robot()
        {
            // The label is set first, but nothing in this constructor reads it, so the order of
            // assignments here carries no meaning.
            _rbInfo = "SELVATEC 6640DP6 -165/2.80";

            this.RbtDa.L_tilthus = 0.349;

            // wrist_T5_tilt and wrist_T6_tilt below repeat T5a_stat and T6b_stat exactly, so
            // editing one value leaves its pair unequal unless both change.
            this.RbtDa.T5a_stat = 1185.42953908347;
            this.RbtDa.T6b_stat = 537.233006010665;
            this.RbtDa.T6c_stat = 609.145648979499;
            this.RbtDa.Acc5a = 8;
            this.RbtDa.Acc6b = 8;
            this.RbtDa.Acc6c = 11;
            this.RbtDa.phi5 = 45;
            this.RbtDa.J0_xy = 15;
            this.RbtDa.J0_z = 15;
            // These two acceleration values reappear as wrist_Tacc5_tilt and wrist_Tacc6_tilt
            // further down.
            this.RbtDa.T5a_acc = 1697.56896346457;
            this.RbtDa.T6b_acc = 651.733011483857;
            this.RbtDa.T6c_acc = 864.166473756114;

            this.RbtDa.phi3 = 14;
            this.RbtDa.L3 = 1.39952117795926;
            this.RbtDa.T3_arm = 1926.33172996051;
            this.RbtDa.T3_arm_limit = 0;
            this.RbtDa.T3_max = 5427.9505078494;
                       
            this.RbtDa.L_uarm = 1.075;
            // phi2a (23) and phi2b (-65) are repeated as wrist_phi2a and wrist_phi2b.
            this.RbtDa.phi2a = 23;
            this.RbtDa.T2a_damp = -2031.2;
            this.RbtDa.T2a_arm = 3835.36612346144;
            this.RbtDa.T2a_arm_limit = 0;
            this.RbtDa.T2a_max = 6135.89420075585;
            
            this.RbtDa.phi2b = -65;
            this.RbtDa.T2b_damp = 7441.70132632236;
            this.RbtDa.T2b_arm = -2648.33609743287;
            this.RbtDa.T2b_arm_limit = 0;
            this.RbtDa.T2b_max = 6645.8308225408;
            // T2_max equals the larger of T2a_max (6135.89) and T2b_max (6645.83), which here is
            // T2b_max.
            this.RbtDa.T2_max = 6645.8308225408;

            this.RbtDa.J5_max = 250;
            this.RbtDa.J6_max = 185;
            this.RbtDa.THW_max = 180;
            this.RbtDa.THW_min = 40;
            this.RbtDa.wrist_THW_max_0 = 0;
            this.RbtDa.wrist_THW_max_5 = 0;
            this.RbtDa.wrist_THW_max_20 = 0;
            this.RbtDa.wrist_phi_min = 0.0174532925199433;
            this.RbtDa.wrist_Mmax_tilt = 220;
            this.RbtDa.wrist_T6_tilt = 537.233006010665;
            this.RbtDa.wrist_T5_tilt = 1185.42953908347;
            this.RbtDa.wrist_T3_tilt = 3501.61877788889;
            this.RbtDa.wrist_T2a_tilt = 4331.72807729441;
            this.RbtDa.wrist_T2b_tilt = 1852.46559365131;
            this.RbtDa.wrist_Mcent_max = 1066.88658517512;
            this.RbtDa.wrist_Tacc5_tilt = 1697.56896346457;
            this.RbtDa.wrist_Tacc6_tilt = 651.733011483857;
            
            this.RbtDa.wrist_reach = 2.8;
            this.RbtDa.wrist_hast_ax1 = 100;
            this.RbtDa.wrist_hast_procent = 1;
            this.RbtDa.wrist_Jlimit_5 = 275;
            this.RbtDa.wrist_Jlimit_6 = 250;
            this.RbtDa.wrist_acc5_tilt = 2.42;
            this.RbtDa.wrist_acc6_tilt = 2.0;
            this.RbtDa.wrist_phi2a = 23;
            this.RbtDa.wrist_phi2b = -65;
            this.RbtDa.wrist_L3_2b = 1.40463226564229;
            // T4_stat is T5a_stat plus 20.601 (1185.42953908347 + 20.601 = 1206.03053908347), so
            // the two move apart if only one is edited.
            this.RbtDa.T4_stat = 1206.03053908347;
            this.RbtDa.Lof_oarm = 0.2;         
        }
    }
}
